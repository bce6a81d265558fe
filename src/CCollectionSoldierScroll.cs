/// <summary>
/// Holds one row of the soldier collection list: either a title row carrying a group code, or a row
/// of nine soldier codes where 0 marks an unfilled slot.
/// </summary>
public class CCollectionSoldierScroll {
    public bool MemTitle;
    public uint MemTitleCode;
    public uint[] MemSoldierData = new uint[9];

    public CCollectionSoldierScroll() {
        return;
    }

    public void CreateInit() {
        this.MemSoldierData = new uint[9];
        this.MemTitle = false;
        return;
    }

    public void SelectData(int Index_, CollectionSoilderData Data_, bool maxicon_, bool isnew_, bool get_) {
        this.MemTitle = false;
        this.MemSoldierData[Index_] = Data_.SoilderCode;
        return;
    }

    public void TitleSet(bool Title_, uint TitleCode_) {
        this.MemTitle = Title_;
        this.MemTitleCode = TitleCode_;
        return;
    }
}
