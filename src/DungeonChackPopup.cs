/*
 * Shows a general three-button popup whose title, body, button labels and click handlers all come
 * from a Common.DungeonPopupData passed to Open(object). Init finds the widgets once.
 * DungeonChackInfo copies the data into them each time the popup opens.
 */
using UnityEngine;
using System;

public class DungeonChackPopup : INGUIWin
{
	//메인창
	public GameObject Type;
	//팝업 타이틀
	public UILabel TitleTxt;
	//팝업 텍스트
	public UILabel InfoTxt;
				
	//버튼
	public GameObject[] Button = new GameObject[3];
	//버튼 텍스트
	public UILabel[] ButtonTxt = new UILabel[3];

	/// <summary>
	/// Returns true directly without calling the base version.
	/// </summary>
	public override bool BeforeLoading()
	{
		return true;
	}
	public override void Init()
	{
		//메인창
		Type = MemWin.transform.FindChild("PopupBg/Type_0").gameObject;
				
		//버튼
		Button[0] = MemWin.transform.FindChild("PopupBg/NoBtn").gameObject;
		// The arrays are ordered left to right: 0 is the No button, 1 the Cancel (centre) button,
		// and 2 the OK button. DungeonChackInfo relies on this order.
		Button[1] = MemWin.transform.FindChild("PopupBg/CancelBtn").gameObject;
		Button[2] = MemWin.transform.FindChild("PopupBg/OkBtn").gameObject;
		ButtonTxt[0] = MemWin.transform.FindChild("PopupBg/NoBtn/Label").GetComponent<UILabel>();
		ButtonTxt[1] = MemWin.transform.FindChild("PopupBg/CancelBtn/Label").GetComponent<UILabel>();
		ButtonTxt[2] = MemWin.transform.FindChild("PopupBg/OkBtn/Label").GetComponent<UILabel>();

		//팝업 타이틀
		TitleTxt = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
		//팝업 텍스트
		InfoTxt = MemWin.transform.FindChild("PopupBg/Type_0/Boby_text").GetComponent<UILabel>();

		base.Init();
	}

	public override void Destroy()
	{	
		base.Destroy();
	}

	public override void Open()
	{
		base.Open();
	}

	public override void Open( object value_ )
	{
        // Dispatches on the full type name. A payload of any other type leaves the previous
        // content in place but still opens the window.
        switch (value_.GetType().ToString())
        {
            case "Common.DungeonPopupData":
                DungeonChackInfo((Common.DungeonPopupData)value_);
                break;
        }

		base.Open();
	}

	public override void Close()
	{
		base.Close();
	}

	public override void Update()
	{
	}

	public override void HideWindow( bool State_ )
	{
		base.HideWindow( State_ );
	}
	
	//정보를 넣어준다
	public void DungeonChackInfo( Common.DungeonPopupData Data_ )
	{
		//타입 활성화
		Type.SetActive( true );

		//타이틀
		TitleTxt.text = Data_.TitleTxt;
		//텍스트
		InfoTxt.text = Data_.InfoTxt;

		//버튼 텍스트
		ButtonTxt[0].text = Data_.LeftBtTxt;
		ButtonTxt[1].text = Data_.CenterTxt;
		ButtonTxt[2].text = Data_.RightBtTxt;
		
		// Handlers are replaced on every opening, so none carry over from the previous data. A
		// null delegate in the data leaves that button with no click handler.
		UIEventListener.Get( Button[0] ).onClick = Data_.LeftButton;
		UIEventListener.Get( Button[1] ).onClick = Data_.CenterButton;
		UIEventListener.Get( Button[2] ).onClick = Data_.RightButton;
	}
}
