/*
 * Controls the full-screen server loading panel found under the object given to Init. The Open
 * methods choose which of backdrop, image and text are shown. ServerLoading first shows the panel
 * bare, reveals image and text after half a second, and arms a nine-second watchdog. Update
 * animates trailing dots every 0.3 s. Outside the title, intro, path and load scenes, Update
 * disconnects the socket when the watchdog expires; a purchase, login or logout in progress on
 * ServerManager keeps the timer at zero. Init must run before any other call.
 */
using UnityEngine;

public class CUIServerLoading {
	private UnityEngine.GameObject LoadingPanel; // 로딩 컨트롤
	
	private UILabel MemLoadingText;
	private UnityEngine.GameObject MemBackbg;
	private UnityEngine.GameObject MemLoadingImg;

	private bool MemIamgeOpen = false;
	
	private string MemText = string.Empty;
	private float MemTextDelay = 0.3f;
	private float MemImageDelayTime = 0.5f;

	private UnityEngine.GameObject Memobj;

	public bool m_ServerLoadingCheck;
	private float m_fTimeCheck;

	private float Textdeltatime;
	private float ImageDeltatime;

	private int state;

	public CUIServerLoading()
	{

	}
	
	public void Init(UnityEngine.GameObject obj) // 서버로띵 컨트롤
	{
		Memobj = obj;
		LoadingPanel = obj.transform.FindChild("ServerLoding").gameObject;
		LoadingPanel.transform.parent = obj.transform;
		LoadingPanel.transform.localPosition = Vector3.zero;
		LoadingPanel.transform.localScale = Vector3.one;
		MemLoadingText = LoadingPanel.transform.FindChild("LoadingText").GetComponent<UILabel>();
		MemBackbg = LoadingPanel.transform.FindChild("Back_bg").gameObject;
		MemLoadingImg = LoadingPanel.transform.FindChild("LoadingImg").gameObject;
		
		LoadingPanel.SetActive (false);
	}

	public void OpenBackBlack(int index)
	{
		// MemText is kept so the parameterless OpenBackBlack and the dot animation reuse this
		// message.
		MemText = CSingleton<CStringManager>.GetInst.GetString(index); 
		MemLoadingText.text = CSingleton<CStringManager>.GetInst.GetString(index); 
		MemLoadingText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(index); 
		MemBackbg.SetActive(true);
		MemLoadingImg.SetActive(true);

		LoadingPanel.SetActive(true);
		MemLoadingText.gameObject.SetActive(true);
	}
	/// <summary>
	/// Shows the backdrop only; MemText is left untouched for later calls.
	/// </summary>
	public void OpenBackLoading()
	{
		MemBackbg.SetActive(true);
		MemLoadingText.gameObject.SetActive(false);
		MemLoadingImg.SetActive(false);

		LoadingPanel.SetActive(true);
		MemLoadingText.gameObject.SetActive(false);
	}
	public void OpenBackBlack()
	{
		MemLoadingText.text =  MemText;
		MemBackbg.SetActive(true);
		MemLoadingImg.SetActive(true);

		LoadingPanel.SetActive(true);
		MemLoadingText.gameObject.SetActive(true);
	}
	public void ServerLoading()
	{
		// Only MemText changes here: the label is filled by SetText on the next dot tick and stays
		// hidden until the delayed reveal in Update.
		MemText = CSingleton<CStringManager>.GetInst.GetString(532); 
		MemLoadingText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(532); 
		MemBackbg.SetActive(false);
		MemLoadingImg.SetActive(false);
		LoadingPanel.SetActive(true);
		MemLoadingText.gameObject.SetActive(false);	

		MemIamgeOpen = true;

		m_ServerLoadingCheck = true;
		m_fTimeCheck = 0.0f;
	}
	public void RunLoading()
	{
		// Clears MemText, so the dot animation shows only dots.
		MemText = string.Empty;
		MemBackbg.SetActive(true);
		MemLoadingImg.SetActive(true);
		MemLoadingText.gameObject.SetActive(false);	
		LoadingPanel.SetActive(true);
	}

	public void Close() // 창 끄기
	{
		LoadingPanel.SetActive (false);

		m_ServerLoadingCheck = false;
		m_fTimeCheck = 0.0f;
	}

	public bool IsOpenLoading() // 창 열어저 있어?
	{
		if (LoadingPanel.activeInHierarchy) 
			return true;

		return false;
	}

	/// <summary>
	/// State 0 to 3 appends that many dots; for example, state 2 gives MemText followed by " . .".
	/// </summary>
	private void SetText(int state)
	{
		switch (state)
		{
		case 0:
			MemLoadingText.text = MemText;
			break;
		case 1:
			MemLoadingText.text = MemText + " .";
			break;
		case 2:
			MemLoadingText.text = MemText + " . .";
			break;
		case 3:
			MemLoadingText.text = MemText + " . . .";
			break;
		}
		
	}

	public void Update()
	{
		if (LoadingPanel != null && LoadingPanel.activeInHierarchy) 
		{
			// NGUI's RealTime is unscaled, so the animation and both timers keep running when
			// Time.timeScale changes.
			Textdeltatime += RealTime.deltaTime;
			if(Textdeltatime > MemTextDelay)
			{
				SetText(state);

				// State cycles 0, 1, 2, 3, 0, so one full dot cycle takes a little over 1.2 s.
				state++;

				if(state > 3)
					state = 0;

				Textdeltatime = 0;
			}
		}

		
		#region // ServerLoading 9초 타임 체크
		if (m_ServerLoadingCheck == true)
		{
			if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Title && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Intro && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Path && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Load)
			{
				// Any of these ServerManager flags resets the watchdog on every frame, so long SDK
				// or store operations never trigger a disconnect.
				if (CSingleton<ServerManager>.GetInst.m_TryBuyCash || CSingleton<ServerManager>.GetInst.m_TryFenvirioLogin || CSingleton<ServerManager>.GetInst.m_TryFenvirioLogout) {
					m_fTimeCheck = 0.0f;
				}
				else {
					m_fTimeCheck += RealTime.deltaTime;
				}

				if(m_fTimeCheck >= 9.0f)
				{
					CLog.LogD("ServerLoadingCheck Reconnect!! ");
					
					// The disconnect is skipped if a reconnect popup is already open. Either way,
					// the check is disarmed and the panel closed.
					if (!CSingleton<ServerManager>.GetInst.MemReconnectPopupOpen) { // 중복방지
						CSingleton<ServerManager>.GetInst.MemServer.GetClient.SocketDisconnect(); // 연결 끊어
					}

					m_ServerLoadingCheck = false;
					m_fTimeCheck = 0.0f;
					
					Close();
				}
			}
		}
		#endregion

		// Delayed reveal armed by ServerLoading: after 0.5 s the image and text appear, once.
		if(MemIamgeOpen)
		{
			ImageDeltatime += RealTime.deltaTime;
			if(MemImageDelayTime < ImageDeltatime)
			{
				ImageDeltatime = 0;
				MemLoadingImg.SetActive(true);
				MemLoadingText.gameObject.SetActive(true);	

				MemIamgeOpen = false;
			}
		}
	}

	/// <summary>
	/// Restarts the nine-second count without disarming the check.
	/// </summary>
	public void ResetTimeCheck()
	{
		m_fTimeCheck = 0.0f;
	}
}
