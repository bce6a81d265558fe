using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game data's version: fetches the version list from the asset server and records, in
/// MemPathFile, each patch whose version differs from the one saved on the device.
/// The list is "a.b.c,fileName,count,name1,...,nameN".
/// </summary>
public class CVersion
{
	private static CVersion MyInstance;

	public static CVersion GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CVersion();
			}
			return MyInstance;
		}
	}

	public int[] MemVer = new int[3];
	public List<CPortraitLoader.PathFileData> MemPathFile = new List<CPortraitLoader.PathFileData>();

	private WWW MemWWW;

	/// <summary>
	/// Poll once per frame: the download's progress (at most 0.9) while it runs, -1 on an error
	/// (the next call asks again), 1 once the list is read.
	/// </summary>
	public float Load()
	{
		if (MemWWW == null)
		{
			MemWWW = new WWW(CAssetbundleUtil.GetPath() + "VerDir.dat");
		}

		if (MemWWW.isDone == false)
		{
			float progress = MemWWW.progress;
			if (progress > 0.9f)
			{
				progress = 0.9f;
			}
			return progress;
		}

		if (MemWWW.error != null)
		{
			CLog.LogError("VerDir.dat Err = " + MemWWW.error);
			MemWWW.Dispose();
			MemWWW = null;
			return -1f;
		}

		MemPathFile.Clear();
		GetVersion();
		ParsingFileVerList(MemWWW.text);
		MemWWW.Dispose();
		MemWWW = null;
		return 1f;
	}

	private void ParsingFileVerList(string text_)
	{
		if (string.IsNullOrEmpty(text_))
		{
			return;
		}

		string[] field = text_.Trim().Split(',');
		string[] ver = field[0].Split('.');
		int[] listVer = new int[3];
		for (int i = 0; i < 3; ++i)
		{
			listVer[i] = int.Parse(ver[i]);
		}

		if (MemVer[0] == listVer[0] && MemVer[1] == listVer[1] && MemVer[2] == listVer[2])
		{
			return;
		}

		CPortraitLoader.PathFileData pfd = new CPortraitLoader.PathFileData();
		pfd.Ver = listVer;
		pfd.fName = field[1];
		pfd.Length = int.Parse(field[2]);
		pfd.DataName = new string[pfd.Length];
		for (int i = 0; i < pfd.Length; ++i)
		{
			pfd.DataName[i] = field[i + 3];
		}
		MemPathFile.Add(pfd);
		MemVer = listVer;
	}

	private void GetVersion()
	{
		MemVer[0] = PlayerPrefs.GetInt("Ver0");
		MemVer[1] = PlayerPrefs.GetInt("Ver1");
		MemVer[2] = PlayerPrefs.GetInt("Ver2");
	}

	/// <summary>
	/// Forgets the saved version, so the next list counts every patch as new.
	/// </summary>
	public void InitVersion()
	{
		PlayerPrefs.SetInt("Ver0", 0);
		PlayerPrefs.SetInt("Ver1", 0);
		PlayerPrefs.SetInt("Ver2", 0);
		PlayerPrefs.Save();
	}
}
