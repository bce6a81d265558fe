/*
 * Tutorial window with no behaviour of its own: the lifecycle overrides call the base,
 * LanguageSetting records the current string type, and Update is empty.
 */
using UnityEngine;

public class CGUIShopDummyTutorial : INGUIWin
{
	public CGUIShopDummyTutorial()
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
