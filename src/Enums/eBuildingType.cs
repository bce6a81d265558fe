/// <summary>
/// Town building shown by the completion popup.
/// </summary>
public enum eBuildingType
{
    Castle,
    Market,
    Temple,
    Lab,
    Remains,
}
