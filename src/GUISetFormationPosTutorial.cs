/*
 * Tutorial window that looks up CGUINormalDungoen's MainWindow/TutorialBack child in Open and
 * hides it in Close, undoing what CGUIPartmapEnterTutorial shows.
 */
using UnityEngine;

public class GUISetFormationPosTutorial : INGUIWin
{
    GameObject MemTutorialBack;

	public GUISetFormationPosTutorial()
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
        // CGUINormalDungoen must already be in MemWinList, or the lookup throws.
        CGUINormalDungoen DungoenWin = (CGUINormalDungoen)INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"];
        MemTutorialBack = DungoenWin.MemWin.transform.FindChild("MainWindow/TutorialBack").gameObject;

		base.Open();
	}
	public override void Close()
	{
        // Open must run before Close, since MemTutorialBack is only assigned there.
        MemTutorialBack.SetActive(false);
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
