/*
 * Shows and hides the small loading window under the town anchor, finding it on first Open or
 * Close. It also toggles a block object, found by its scene path on first use.
 */
using UnityEngine;

public class CUISmallLoding
{
	private UnityEngine.GameObject LodingPanel;
	private UnityEngine.GameObject MemPanel;

	public CUISmallLoding()
	{

	}

	public void Init()
	{
		LodingPanel = INGUIWinMgr.GetInst.MemSingleTownAnchor.transform.FindChild("GUI_SmallLoadWin").gameObject;
		
		LodingPanel.SetActive (false);
	}

	public void BlockInit()
	{
		MemPanel = GameObject.Find("FadeInOut/Camera/CutScene/Block2").gameObject;
	}

	public void Open() // 창 열기
	{
		PanelChack ();
		LodingPanel.SetActive (true);
	}

	public void Close() // 창 끄기
	{
		PanelChack ();
		LodingPanel.SetActive (false);
	}

	public void Update()
	{

	}

	/// <summary>
	/// Init runs only while the panel reference is null, so later calls reuse the found object.
	/// </summary>
	public void PanelChack()
	{
		if (LodingPanel == null) {
			Init();

		} else {
			return;
		}
	}

	public void BlockState(bool State_){
		if (MemPanel == null)
			BlockInit ();

		MemPanel.SetActive (State_);
	}
}
