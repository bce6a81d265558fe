/// <summary>
/// Soldier transfer cost row: material grade, per value, material code and amount, and gold.
/// </summary>
public class SoldierTransData
{
    public int MatGrade;
    public int Per;
    public uint MatCode;
    public int MatValue;
    public int Gold;
};
