/*
 * Shows the result of a combine. Init binds the three stat rows and the active and passive skill
 * icons under the popup, and fills their captions from the string table. SetData writes the new
 * soldier's attack, defence and max HP and picks each skill's icon texture. SetSkillDelegate hooks
 * one tap handler to all four icons and tells them apart by a parameter string. Init must run
 * before the other methods, which use the widgets it stores.
 */
using UnityEngine;

public class CGUICombineEndPopup
{
    GameObject MemObj;
    /// <summary>
    /// Name and value labels for Grid rows 0 to 2, bound pairwise in the same loop.
    /// </summary>
    UILabel[] MemText = new UILabel[3];
    UILabel[] MemValueText = new UILabel[3];

    UILabel[] MemSkillText = new UILabel[2];
    /// <summary>
    /// Skill icons: [0] and [1] are active skills, [2] and [3] passive. Init hides [3], and SetData
    /// sets textures only for [0] to [2].
    /// </summary>
    UITexture[] MemSkillTex = new UITexture[4];

    public void Init(GameObject obj_)
    {
        MemObj = obj_;
        for(int i=0; i< MemText.Length;++i)
        {
            MemText[i] = MemObj.transform.FindChild("Grid/"+i +"Info/Name").GetComponent<UILabel>();
            MemValueText[i] = MemObj.transform.FindChild("Grid/" + i + "Info/Value").GetComponent<UILabel>();
        }
        MemSkillText[0] = MemObj.transform.FindChild("Skill/Active/Label").GetComponent<UILabel>();
        MemSkillText[1] = MemObj.transform.FindChild("Skill/Passive/Label").GetComponent<UILabel>();

        MemSkillTex[0] = MemObj.transform.FindChild("Skill/Active/Icon0").GetComponent<UITexture>();
        MemSkillTex[1] = MemObj.transform.FindChild("Skill/Active/Icon1").GetComponent<UITexture>();
        MemSkillTex[2] = MemObj.transform.FindChild("Skill/Passive/Icon0").GetComponent<UITexture>();
        MemSkillTex[3] = MemObj.transform.FindChild("Skill/Passive/Icon1").GetComponent<UITexture>();
        MemSkillTex[3].gameObject.SetActive(false);

        MemText[0].text = CSingleton<CStringManager>.GetInst.GetString(1026);
        MemText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1026);
        MemText[1].text = CSingleton<CStringManager>.GetInst.GetString(1027);
        MemText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1027);
        MemText[2].text = CSingleton<CStringManager>.GetInst.GetString(1028);
        MemText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1028);
        MemSkillText[0].text = CSingleton<CStringManager>.GetInst.GetString(1030);
        MemSkillText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1030);
        MemSkillText[1].text = CSingleton<CStringManager>.GetInst.GetString(1031);
        MemSkillText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1031);
    }
    /// <summary>
    /// Each icon's listener carries its own parameter (Act1, Act2, Pas1 or Pas2), so the single
    /// handler passed in can tell which icon was tapped. It must be called after Init, since it
    /// uses the icons Init found.
    /// </summary>
    public void SetSkillDelegate(UIEventListener.VoidDelegate btndelegate)
    {
        UIEventListener.Get(MemSkillTex[0].gameObject).parameter = "Act1";
        UIEventListener.Get(MemSkillTex[0].gameObject).onClick = btndelegate;
        UIEventListener.Get(MemSkillTex[1].gameObject).parameter = "Act2";
        UIEventListener.Get(MemSkillTex[1].gameObject).onClick = btndelegate;
        UIEventListener.Get(MemSkillTex[2].gameObject).parameter = "Pas1";
        UIEventListener.Get(MemSkillTex[2].gameObject).onClick = btndelegate;
        UIEventListener.Get(MemSkillTex[3].gameObject).parameter = "Pas2";
        UIEventListener.Get(MemSkillTex[3].gameObject).onClick = btndelegate;
    }


    /// <summary>
    /// Row 0 gets attack, row 1 defence and row 2 max HP. The icons take the SkillIcon of the base
    /// record's first two active skills and of its passive skill.
    /// </summary>
    public void SetData(CSoldierDataBase resultdata_)
    {
        StatSetting(resultdata_, MemValueText[0], MemValueText[1], MemValueText[2]);

        MemSkillTex[0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(resultdata_.MemMercenaryBase.MemActiveSkill[0]).SkillIcon;
        MemSkillTex[1].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(resultdata_.MemMercenaryBase.MemActiveSkill[1]).SkillIcon;
        MemSkillTex[2].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(resultdata_.MemMercenaryBase.MemPassiveSkill).SkillIcon;
    }
    /// <summary>
    /// As in the awaken popup, "##" rounds each stat to a whole number and leaves the label empty
    /// when the value is zero.
    /// </summary>
    void StatSetting(CSoldierDataBase data_, UILabel atk, UILabel def, UILabel hp)
    {
		atk.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
		def.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
		hp.text = CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(data_.MemMercenaryBase, data_.MemLevel, data_.MemEnchant, false).ToString("##");
    }

    /// <summary>
    /// Shows or hides the whole popup through the root object stored by Init.
    /// </summary>
    public void SetActive(bool state_)
    {
        MemObj.SetActive(state_);
    }
}
