/*
 * Shows a soldier's stats before and after an awaken step side by side. Init binds the name, Value
 * and ValueUp labels under the popup's Grid rows and fills the row names from the string table.
 * SetData then writes the old stats into the Value labels and the new stats into the ValueUp
 * labels, and adds an arrow after each old value. Init must run before SetData or SetActive,
 * because both use the object and labels it stores.
 */
using UnityEngine;

public class CGUIAwakeEndPopup
{
    GameObject MemObj;
    /// <summary>
    /// Name labels for Grid rows 0 to 3. The value arrays below put level, attack, defence and HP
    /// on those rows in that order.
    /// </summary>
    UILabel[] MemText= new UILabel[4];
	/// <summary>
	/// Each pair holds [0] the Value label (before) and [1] the ValueUp label (after) of one Grid
	/// row.
	/// </summary>
	UILabel[] MemLevelText = new UILabel[2];
	UILabel[] MemAttackText = new UILabel[2];
	UILabel[] MemDefenceText = new UILabel[2];
	UILabel[] MemHpText = new UILabel[2];
	UILabel[] MemSpeedText = new UILabel[2];

	public void Init(GameObject obj_)
    {
        MemObj = obj_;
        for (int i=0; i< MemText.Length;++i)
        {
            MemText[i] = MemObj.transform.FindChild("Grid/" + i + "Info/Name").GetComponent<UILabel>();
        }
		MemLevelText[0] = MemObj.transform.FindChild("Grid/0Info/Value").GetComponent<UILabel>();
		MemLevelText[1] = MemObj.transform.FindChild("Grid/0Info/ValueUp").GetComponent<UILabel>();
		MemAttackText[0] = MemObj.transform.FindChild("Grid/1Info/Value").GetComponent<UILabel>();
		MemAttackText[1] = MemObj.transform.FindChild("Grid/1Info/ValueUp").GetComponent<UILabel>();
		MemDefenceText[0] = MemObj.transform.FindChild("Grid/2Info/Value").GetComponent<UILabel>();
		MemDefenceText[1] = MemObj.transform.FindChild("Grid/2Info/ValueUp").GetComponent<UILabel>();
		MemHpText[0] = MemObj.transform.FindChild("Grid/3Info/Value").GetComponent<UILabel>();
		MemHpText[1] = MemObj.transform.FindChild("Grid/3Info/ValueUp").GetComponent<UILabel>();

		MemText[0].text = CSingleton<CStringManager>.GetInst.GetString(1032);
		MemText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1032);
		MemText[1].text = CSingleton<CStringManager>.GetInst.GetString(558);
		MemText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(558);
		MemText[2].text = CSingleton<CStringManager>.GetInst.GetString(559);
		MemText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(559);
		MemText[3].text = CSingleton<CStringManager>.GetInst.GetString(1024);
		MemText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1024);
	}
	public void SetData(CSoldierDataBase beforedata_,CSoldierDataBase resultdata_)
	{
		// Both columns are filled by the same routine, so they come from the same formulas and
		// differ only in the record passed.
		StatSetting(beforedata_, MemAttackText[0], MemDefenceText[0], MemHpText[0], MemLevelText[0]);
		StatSetting(resultdata_, MemAttackText[1], MemDefenceText[1], MemHpText[1], MemLevelText[1]);
		
		// Only the before column gets the arrow. These lines must follow StatSetting, which
		// replaces the whole label text.
		MemAttackText[0].text += " ▶";
		MemDefenceText[0].text += " ▶";
		MemHpText[0].text += " ▶";
		MemLevelText[0].text += " ▶";
	}
    /// <summary>
    /// Attack, defence and max HP come from the soldier manager, given the base record, level and
    /// enchant. The "##" format rounds to a whole number, and a zero value leaves the label empty.
    /// </summary>
    void StatSetting(CSoldierDataBase data_, UILabel atk, UILabel def, UILabel hp ,UILabel level)
    {
		atk.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
		def.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
		hp.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
		level.text = data_.MemLevel.ToString();
    }

    public void SetActive(bool state_)
    {
        MemObj.SetActive(state_);
    }
}
