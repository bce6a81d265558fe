/// <summary>
/// Plain field holder; every field starts at zero except bActSkll, which starts true.
/// </summary>
public class BuffBase
{
    public uint MemID;
    public long MemCasterPK;
    public uint MemSkill_ID;
    public int MemTurn;
    public int BuffValue;
    public int BuffPercent;
    public int ActivationNumber;
    public bool bActSkll = true;
}
