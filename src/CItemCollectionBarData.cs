/// <summary>
/// Holds one item collection row: a title with tab, rank and count, or nine item slots with new and
/// obtained flags.
/// </summary>
public class CItemCollectionBarData {
    public bool MemIsTitle;
    public int Tab;
    public int MemRank;
    public int ItemCnt;
    public CBaseItem[] MemData = new CBaseItem[9];
    public bool[] MemIsNew = new bool[9];
    public bool[] MemIsGet = new bool[9];

    public CItemCollectionBarData() {
        return;
    }
}
