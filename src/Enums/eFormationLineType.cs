/// <summary>
/// Formation bonus line, as the data file stores it.
/// </summary>
public enum eFormationLineType
{
    OffensiveV1,
    DeffensiveV1,
    BalanceV1,
}
