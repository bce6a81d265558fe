using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Opens the game's asset bundles by name. A bundle is the resource folder its path names
/// (Resources/&lt;path&gt;/&lt;asset&gt;); the first Load of a name opens it and answers NEW_LOAD, later
/// Loads answer LOADED until DestroyAsset or CleanALL closes it again.
/// </summary>
public class CLoadAssetBundle
{
	public enum LOAD_RETURN_TYPE
	{
		ERROR,
		LOADED,
		NEW_LOAD,
	}

	public enum eAssetType
	{
		EFFECT,
	}

	/// <summary>
	/// An open bundle: its folder and the assets taken from it so far.
	/// </summary>
	public class CBundle
	{
		public string Path;
		public Dictionary<string, Object> Assets = new Dictionary<string, Object>();
	}

	private static CLoadAssetBundle MyInstance;

	public static CLoadAssetBundle GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CLoadAssetBundle();
			}
			return MyInstance;
		}
	}

	/// <summary>Open bundles by name.</summary>
	public Dictionary<string, CBundle> MemDB = new Dictionary<string, CBundle>();

	public LOAD_RETURN_TYPE Load(string name_, string path_)
	{
		if (string.IsNullOrEmpty(name_) || path_ == null)
		{
			return LOAD_RETURN_TYPE.ERROR;
		}
		if (MemDB.ContainsKey(name_))
		{
			return LOAD_RETURN_TYPE.LOADED;
		}
		CBundle bundle = new CBundle();
		bundle.Path = path_;
		MemDB[name_] = bundle;
		return LOAD_RETURN_TYPE.NEW_LOAD;
	}

	/// <summary>
	/// Bundles open at once here, so the asynchronous form is the same as the plain one.
	/// </summary>
	public LOAD_RETURN_TYPE Load(string name_, string path_, bool async_)
	{
		return Load(name_, path_);
	}

	public LOAD_RETURN_TYPE Load(string name_, eAssetType type_)
	{
		switch (type_)
		{
			case eAssetType.EFFECT:
				return Load(name_, "Effect");
		}
		return LOAD_RETURN_TYPE.ERROR;
	}

	/// <summary>
	/// Takes asset ID_ of type type_ from the open bundle name_ into obj_. Returns 1 when done and -1
	/// when the bundle is not open or has no such asset.
	/// </summary>
	public float LoadAsset(string name_, string ID_, Type type_, ref Object obj_)
	{
		CBundle bundle;
		if (MemDB.TryGetValue(name_, out bundle) == false)
		{
			return -1f;
		}
		Object asset;
		if (bundle.Assets.TryGetValue(ID_, out asset) == false || asset == null)
		{
			string path = bundle.Path.Length == 0 ? ID_ : bundle.Path + "/" + ID_;
			asset = Resources.Load(path, type_);
			if (asset == null)
			{
				return -1f;
			}
			bundle.Assets[ID_] = asset;
		}
		// A data table that holds nothing (no data was made for it) loads as no object.
		if (asset is TextAsset && (asset as TextAsset).bytes.Length == 0)
		{
			obj_ = null;
			return 1f;
		}
		obj_ = asset;
		return 1f;
	}

	/// <summary>
	/// The form the effect loaders call with an out argument.
	/// </summary>
	public float LoadAsset<T>(string name_, string ID_, Type type_, out T obj_) where T : Object
	{
		Object obj = null;
		float result = LoadAsset(name_, ID_, type_, ref obj);
		obj_ = obj as T;
		return result;
	}

	public float LoadAsyncAsset(string name_, string ID_, Type type_, ref Object obj_)
	{
		return LoadAsset(name_, ID_, type_, ref obj_);
	}

	/// <summary>
	/// An asset already taken from an open bundle, or null.
	/// </summary>
	public Object GetAsset(string name_, string ID_)
	{
		CBundle bundle;
		Object asset;
		if (MemDB.TryGetValue(name_, out bundle) && bundle.Assets.TryGetValue(ID_, out asset))
		{
			return asset;
		}
		return null;
	}

	public void DestroyAsset(string name_)
	{
		if (name_ != null)
		{
			MemDB.Remove(name_);
		}
	}

	public void CleanALL()
	{
		MemDB.Clear();
		Resources.UnloadUnusedAssets();
	}
}
