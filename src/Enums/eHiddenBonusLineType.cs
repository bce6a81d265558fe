/// <summary>
/// Formation hidden bonus lines (horizontal/vertical of each kind), as the data file stores them.
/// </summary>
public enum eHiddenBonusLineType
{
    OffensiveH,
    OffensiveV,
    DeffensiveH,
    DeffensiveV,
    BalanceH,
    BalanceV,
}
