/*
 * Tutorial window whose only work of its own is in Open, where it finds the registered
 * CGUINormalDungoen window and shows that window's MainWindow/TutorialBack child.
 * GUISetFormationPosTutorial hides the same child again in its Close.
 */
using UnityEngine;

public class CGUIPartmapEnterTutorial : INGUIWin
{
    GameObject MemTutorialBack;

	public CGUIPartmapEnterTutorial()
	{
		
	}
		
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{
		base.Init();
	}
	public override void LanguageSetting()
	{
		MemLanguageType = CStringManager.MemStringType;
	}
	public override void Open()
	{
        // CGUINormalDungoen must already be in MemWinList before Open, or the lookup throws.
        CGUINormalDungoen DungoenWin = (CGUINormalDungoen)INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"];
        MemTutorialBack = DungoenWin.MemWin.transform.FindChild("MainWindow/TutorialBack").gameObject;
        MemTutorialBack.SetActive(true);
		base.Open();
	}
	public override void Close()
	{
		base.Close();
	}
	public override void Destroy()
	{
		base.Destroy();
	}
	public override void Update()
	{
	
	}
}
