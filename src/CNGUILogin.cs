/*
 * Handles ID/password login on the title screen and persists the account in AccountData.dat. That
 * file holds three lines (ID, password, save flag) in a per-platform folder. Open loads the file,
 * and in the Windows editor also loads a Cert.txt value into ServerManager.MemCERT. On Android a
 * saved file sets ServerManager to Login_Ready and closes the window; elsewhere it only restores
 * the fields and the check icon. The login button writes or deletes the file according to the save
 * toggle, then sends the request and sets the scene's TryLogin flag.
 */
using UnityEngine;
using System.IO;

public class CNGUILogin : INGUIWin {
	private UIInput MemIDInput;
	private UIInput MemPassInput;
	private UISprite MemLoginBtn;
	
	private UISprite MemSaveIDCheckBtn;
	private UISprite MemCheckIcon;
	private bool IsSave = false;
	
	private UnityEngine.GameObject MemText;
	private float MemHideTime = 0;

	public bool TextActive = true;
	
	private bool IsPressBtn = false;
	
	public override void Init()
	{
		base.Init ();
		
		MemIDInput = MemWin.transform.FindChild("IDInput").GetComponent<UIInput>();
		MemPassInput = MemWin.transform.FindChild("PassInput").GetComponent<UIInput>();
		MemLoginBtn = MemWin.transform.FindChild("LoginBtn").GetComponent<UISprite>();
		
		MemSaveIDCheckBtn = MemWin.transform.FindChild("CheckSave").GetComponent<UISprite>();
		MemCheckIcon = MemWin.transform.FindChild("CheckSave/Check").GetComponent<UISprite>();
		
		UIEventListener.Get(MemLoginBtn.gameObject).onClick = LoginBtnDelegate;
		UIEventListener.Get(MemSaveIDCheckBtn.gameObject).onClick = CheckSave;

		// The password field is disabled and hidden, so the value sent at login comes from
		// LoadAccountFile rather than from typing.
		MemPassInput.enabled = false;
		MemPassInput.gameObject.SetActive (false);
	}
	
	public override void Open()
	{
		base.Open ();
		
		// Cert.txt is read only in the Windows editor, and only its last line is kept.
		if(Application.platform == RuntimePlatform.WindowsEditor) 
			LoadCertFile();

		// On Android, LoadAccountFile has already passed the stored ID and password to
		// ServerManager.SetAccountData. Marking Login_Ready and closing therefore skips the form
		// entirely.
		if(LoadAccountFile())
		{	// 만약 저장되있는 파일있으면 계정 로그인하기
			if(Application.platform == RuntimePlatform.Android)
			{
				CSingleton<ServerManager>.GetInst.MemLoginState = Common.eLoginState.Login_Ready;
				Close();
			}
			else
				SetSaveCheckIcon(); // 저장됫는데
		}
		else // 어떤 파일도 없을 때
		{
			SetSaveCheckIcon();
		}
		
		// Restarts the blink interval used in Update.
		MemHideTime = 0 ;
	}
	
	private void LoginBtnDelegate(GameObject obj_, object data_)
	{
			// Once TryLogin is true, every press is ignored, so a second request is never sent
			// while one is pending.
			if(!(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin )
			{
				// Only the ID is checked. An empty ID opens an OK popup, and nothing is saved or
				// sent.
				if(MemIDInput.value == string.Empty)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(902), CSingleton<CStringManager>.GetInst.GetString(903), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
					return;
				}

				// The file is written before the request goes out, so it follows the IsSave choice
				// whatever the login result.
				SaveAccountFile();
				CSingleton<ServerManager>.GetInst.SendAccountLoginReq(MemIDInput.value, MemPassInput.value); 
				(CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle).TryLogin = true;
			}
	}
	
	/// <summary>
	/// Flips IsSave and redraws the icon. The file itself changes only on the next login press.
	/// </summary>
	private void CheckSave(GameObject obj_, object data_)
	{
		if(IsSave)
		{
			IsSave = false;
		}
		else
		{
			IsSave = true;
		}
		
		SetSaveCheckIcon();
	}
	
	private void SetSaveCheckIcon()
	{
		if(IsSave)
			MemCheckIcon.gameObject.SetActive(true);
		else
			MemCheckIcon.gameObject.SetActive(false);
	}
	public void SetTextObj(GameObject obj_)
	{
		MemText = obj_;
	}
	/// <summary>
	/// While the window is open and TextActive is true, MemHideTime gathers frame time, and every
	/// 0.5 s the text flips visibility: visible 0.5 s, hidden 0.5 s, and so on. With TextActive
	/// false, the text is held hidden. Nothing happens until SetTextObj supplies the object.
	/// </summary>
	public override void Update()
	{
		if(MemText != null && MemOpen && TextActive)
		{
			MemHideTime += Time.deltaTime * 1f;
			if(MemHideTime >= 0.5f)
			{
				if(MemText.activeSelf)
				{
					MemText.SetActive(false);
				}
				else if(!MemText.activeSelf)
				{
					MemText.SetActive(true);
				}
				MemHideTime = 0;
			}
		}
		else if(MemText != null && MemOpen && !TextActive)
		{
			MemText.SetActive(false);
		}
	}
	
	/// <summary>
	/// The Windows player and editor use relative folders named after the platform; every other
	/// platform uses persistentDataPath. The folder is created if missing. Returns false only when
	/// the file does not exist.
	/// </summary>
	private bool LoadAccountFile()
	{
		string path = string.Empty;
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			path = "WindowsPlayer";
		}
		else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			path = "WindowsEditor";
		}
		else
		{
			path = Application.persistentDataPath;
		}
		
		if(!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		
		string filePath = path + "/AccountData.dat";

		if(!File.Exists(filePath))
		{
			return false; // 파일이 없다면 패스.
		}
		
		StreamReader sr = new StreamReader(filePath);
		
		string[] readAccountData = new string[3];
		int index = 0;
		while(!sr.EndOfStream)
		{
			readAccountData[index] = sr.ReadLine();
			index++;
		}
		
		// Line one is the ID, line two the password, line three the save flag.
		MemIDInput.value = readAccountData[0];
		MemPassInput.value = readAccountData[1];
		if(Application.platform == RuntimePlatform.Android)
			CSingleton<ServerManager>.GetInst.SetAccountData(readAccountData[0], readAccountData[1]);
		
		// A flag above zero keeps the loaded values and ticks the box. Zero or less clears both
		// fields, yet the method still returns true, so Open on Android still goes to Login_Ready.
		if(int.Parse(readAccountData[2]) > 0)
		{
			IsSave = true;
		}
		else
		{
			IsSave = false;
			MemIDInput.value = string.Empty;
			MemPassInput.value= string.Empty;
		}
		sr.Close();
		
		return true;
	}
	
	/// <summary>
	/// Uses the same folder rules as LoadAccountFile. With IsSave on, it writes the ID, the
	/// password and 1, overwriting any existing file. With IsSave off, Android still writes the
	/// same three lines, while other platforms delete the file so the next Open finds nothing.
	/// </summary>
	private void SaveAccountFile()
	{
		string path = string.Empty;
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			path = "WindowsPlayer";
		}
		else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			path = "WindowsEditor";
		}
		else
		{
			path = Application.persistentDataPath;
		}
		
		if(!Directory.Exists(path))
		{
			Directory.CreateDirectory(path);
		}
		
		string filePath = path + "/AccountData.dat";
		
		if(IsSave)
		{
			if(!File.Exists(filePath))
			{
				using(StreamWriter sw = new StreamWriter(filePath))
				{
					sw.WriteLine(MemIDInput.value);
					sw.WriteLine(MemPassInput.value);
					sw.WriteLine(1);
					
					sw.Close();
				}
			}
			else
			{
				// The false argument truncates the existing file instead of appending to it.
				using(StreamWriter sw = new StreamWriter(filePath, false,System.Text.Encoding.UTF8)) // 덮어씌우기
				{
					sw.WriteLine(MemIDInput.value);
					sw.WriteLine(MemPassInput.value);
					sw.WriteLine(1);
					
					sw.Close();
				}
			}
		}
		else
		{
			if(Application.platform == RuntimePlatform.Android)
			{	// 잠시 안드로이드에선 무조건 저장하자.	
				if(!File.Exists(filePath))
				{
					using(StreamWriter sw = new StreamWriter(filePath))
					{
						sw.WriteLine(MemIDInput.value);
						sw.WriteLine(MemPassInput.value);
						sw.WriteLine(1);
						
						sw.Close();
					}
				}
				else
				{
					using(StreamWriter sw = new StreamWriter(filePath, false,System.Text.Encoding.UTF8)) // 덮어씌우기
					{
						sw.WriteLine(MemIDInput.value);
						sw.WriteLine(MemPassInput.value);
						sw.WriteLine(1);
						
						sw.Close();
					}
				}
			}
			else if(File.Exists(filePath))
			{
				File.Delete(filePath);
			}
		}
	}
	
	/// <summary>
	/// Reads every line but keeps only the last, so a multi-line file contributes just its final
	/// line. Unlike the account file, no folder is created here.
	/// </summary>
	private bool LoadCertFile()
	{
		string path = string.Empty;
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.Android)
		{
			path = Application.persistentDataPath;
		}
		else if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			path = "WindowsPlayer";
		}
		else if(Application.platform == RuntimePlatform.WindowsEditor)
		{
			path = "WindowsEditor";
		}
		else
		{
			path = Application.persistentDataPath;
		}
		
		string filePath = path + "/Cert.txt";
		
		if(!File.Exists(filePath))
		{
			return false; // 파일이 없다면 패스.
		}
		
		StreamReader sr = new StreamReader(filePath);
		
		string Cert = string.Empty;
		int index = 0;
		while(!sr.EndOfStream)
		{
			Cert = sr.ReadLine();
			index++;
		}
		
		CSingleton<ServerManager>.GetInst.MemCERT = Cert;
		
		sr.Close();
		
		return true;
	}

	public override void Close()
	{
		Debug.Log ("Bye");
		base.Close ();
	}
}
