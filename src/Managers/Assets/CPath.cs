using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The list of data files on the asset server (one name a line), fetched from the server folder.
/// </summary>
public class CPath
{
	private static CPath MyInstance;

	public static CPath GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CPath();
			}
			return MyInstance;
		}
	}

	public List<string> MemPathList = new List<string>();

	private WWW MemWWW;

	/// <summary>
	/// Poll once per frame: progress (at most 0.9) while downloading, -1 on an error (the next call
	/// asks again), 1 once the list is read.
	/// </summary>
	public float Load()
	{
		if (MemWWW == null)
		{
			MemWWW = new WWW(CAssetbundleUtil.GetPath() + "PathList.txt");
		}

		if (MemWWW.isDone == false)
		{
			return MemWWW.progress > 0.9f ? 0.9f : MemWWW.progress;
		}

		if (MemWWW.error != null)
		{
			CLog.LogError("PathList.txt Err = " + MemWWW.error);
			MemWWW.Dispose();
			MemWWW = null;
			return -1f;
		}

		MemPathList.Clear();
		foreach (string line in MemWWW.text.Split('\n'))
		{
			string name = line.Trim();
			if (name.Length > 0)
			{
				MemPathList.Add(name);
			}
		}
		MemWWW.Dispose();
		MemWWW = null;
		return 1f;
	}
}
