/*
 * Fetches Portrait.txt from the asset bundle path and turns it into at most one PathFileData
 * entry, added only when its version differs from the one held in memory. Load runs no loop of its
 * own: each call either starts the request, reports progress, or parses the finished text. The
 * current version lives in MemVer and is written to PlayerPrefs only by SaveVersion.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CPortraitLoader
{
	//CPortraitLoader 만 쓰면 됨 //
	private static CPortraitLoader MyInstance;
	public string MemZipFileName = string.Empty;

	public long MemZipMaxSize;
	public long MemZipSize;

	public long MemMaxByte;
	public int MemNowByte;
	public long MemFullByte;

	public int[] MemVer = new int[3];
	public List<PathFileData> MemPathFile = new List<PathFileData>();

	WWW MemWWW;
	private CDownloadAsscet m_DownAsset = new CDownloadAsscet();

	public bool m_DownloadComplete = false;

	public static CPortraitLoader GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CPortraitLoader ();
			}
			return MyInstance;
		}
	}

	/// <summary>
	/// Returns the download progress capped at 0.9 while the request runs. It returns -1 after an
	/// error and drops the request, so the next call starts over. It returns 1 once the text is
	/// parsed, and a call after that starts a fresh request.
	/// </summary>
	public float Load()
	{
		if (MemWWW == null)
		{
			MemWWW = new WWW(CAssetbundleUtil.GetPath() + "Portrait.txt");
		}

		if (MemWWW.isDone == false) 
		{
			float Progress = MemWWW.progress;
			if (1f * 0.9f < Progress)
			{
				Progress = 1f*0.9f;
			}
			return Progress;
		}
		else 
		{
			if (MemWWW.error != null)
			{
				CLog.LogError("VerDir.dat Err = " + MemWWW.error);
				MemWWW.Dispose();
				MemWWW = null;
				return -1;
			}

			MemPathFile.Clear();

			GetVersion();
			ParsingFileVerList(MemWWW.text);
			MemWWW.Dispose();
			MemWWW = null;
			m_DownloadComplete = false;
		}
		return 1;
	}

	/// <summary>
	/// Expects "major.minor.patch,fileName,count,name1,...,nameN". For example, "10.2.3,pack,2,a,b"
	/// yields Ver {10,2,3}, fName "pack" and DataName {"a","b"}. Too few fields or non-numeric
	/// parts throw an exception.
	/// </summary>
	private void ParsingFileVerList(string text_)
	{
		if (ReferenceEquals(text_, null))
		{
			return;
		}

		PathFileData PFD;
		int[] TempGameVer = new int[3];

		string sz = text_.Trim();
		
		string[] mori = sz.Split(',');
		string[] mori2 = mori[0].Split('.');
		
		TempGameVer[0] = int.Parse(mori2[0]);
		TempGameVer[1] = int.Parse(mori2[1]);
		TempGameVer[2] = int.Parse(mori2[2]);

		// An entry is added only when the listed version differs from MemVer. MemVer then takes
		// the new version, in memory only.
		if(MemVer[0] != TempGameVer[0] || MemVer[1] != TempGameVer[1] || MemVer[2] != TempGameVer[2] )
		{
			PFD = new PathFileData();
			PFD.Ver = new int[3];
			
			PFD.Ver[0] = TempGameVer[0];
			PFD.Ver[1] = TempGameVer[1];
			PFD.Ver[2] = TempGameVer[2];
			
			PFD.fName = mori[1];
			
			PFD.Length = int.Parse(mori[2]);
			PFD.DataName = new string[PFD.Length];
			
			for (int i = 0; i < PFD.Length; i++)
			{
				PFD.DataName[i] = mori[i+3];
				Debug.Log("Name :: " + PFD.DataName[i]);
			}
			MemPathFile.Add(PFD);
			
			MemVer[0] = TempGameVer[0];
			MemVer[1] = TempGameVer[1];
			MemVer[2] = TempGameVer[2];
		}
	}

	public struct PathFileData 
	{
		public int[] Ver;
		public string fName;
		public long LByte;
		public int Length;
		public string[] DataName;
	}


	//버전 업 시키기 //
	private void GetVersion()
	{
		// The first part is fixed at 10. The other two come from PlayerPrefs, which returns 0 for
		// a missing key.
		MemVer[0] = 10;
		MemVer[1] = PlayerPrefs.GetInt("PortVer1");
		MemVer[2] = PlayerPrefs.GetInt("PortVer2");
	}

	public void SaveVersion()
	{
		PlayerPrefs.SetInt("PortVer0", MemVer[0]);
		PlayerPrefs.SetInt("PortVer1", MemVer[1]);
		PlayerPrefs.SetInt("PortVer2", MemVer[2]);
		PlayerPrefs.Save();
	}

	public void InitVersion()
	{
		PlayerPrefs.SetInt("PortVer0", 0);
		PlayerPrefs.SetInt("PortVer1", 0);
		PlayerPrefs.SetInt("PortVer2", 0);
		PlayerPrefs.Save();
	}
}
