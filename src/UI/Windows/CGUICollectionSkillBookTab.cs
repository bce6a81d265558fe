using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Skill book tab of the collection window: the collection skill book table
/// (COtherXMLParser.MemCollectionSkillBookData, its type the skill book's item code) listed in
/// ScrollView, a row a skill book with its name (Name), level (Level) and text (Info) in the
/// language shown, and Get lit when the player's item collection holds it.
/// </summary>
public class CGUICollectionSkillBookTab : INGUIWin
{
    private UIScrollView2 MemScroll;
    private List<CollectionSkillBookData> MemRows = new List<CollectionSkillBookData>();
    private bool MemScrollInit;

    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemScroll = MemWin.transform.FindChild("ScrollView").GetComponent<UIScrollView2>();
        Init();
    }

    /// <summary>Builds the rows from the table again in the language shown (the collection window calls it as it opens).</summary>
    public override void LanguageSetting()
    {
        MemRows = CSingleton<COtherXMLParser>.GetInst.MemCollectionSkillBookData.Values.OrderBy(row => row.Type).ToList();
        if (!MemScrollInit)
        {
            MemScrollInit = true;
            MemScroll.Init(MemRows.Count, RowSetting);
        }
        else
        {
            MemScroll.ReSelectData(MemRows.Count);
        }
    }

    private void RowSetting(UIListItem item, int index)
    {
        CollectionSkillBookData row = MemRows[index];
        List<string> info = row.SkillbookInfo[(int)CStringManager.MemStringType] ?? new List<string>();
        string[] names = { "Name", "Level", "Info" };
        for (int i = 0; i < names.Length; i++)
        {
            item.Target.transform.FindChild(names[i]).GetComponent<UILabel>().text = i < info.Count ? info[i] : string.Empty;
        }
        item.Target.transform.FindChild("Get").gameObject.SetActive(CSingleton<CCollectionManager>.GetInst.CheckItemCollection((uint)row.Type) != null);
    }
}
