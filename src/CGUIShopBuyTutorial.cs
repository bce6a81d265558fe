/*
 * Tutorial window that, in LanguageSetting, fills its own ShopScroll_Bar with entry 2 of
 * CGUIMainShopWin's shop list and that window's scroll-button delegate. The remaining overrides
 * add nothing beyond INGUIWin.
 */
using UnityEngine;

public class CGUIShopBuyTutorial : INGUIWin
{
	public CGUIShopBuyTutorial()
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

        GameObject ScrollBar = MemWin.transform.FindChild("ShopScroll_Bar").gameObject;
		
		// CGUIMainShopWin must be registered and its shop list must hold at least three entries;
		// the same index 2 is also handed to SetData.
		CMainShopData targetShopInfo = ( (CGUIMainShopWin)INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] ).GetShopList()[2] ;
		CGUIShopScroll_Bar shopScrollBar = ScrollBar.GetComponent<CGUIShopScroll_Bar>() ;

		shopScrollBar.SetData( targetShopInfo,  ( (CGUIMainShopWin)INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] ).GetScrollBtnDelegate(), 2 );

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
