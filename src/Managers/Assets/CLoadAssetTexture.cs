using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the textures the windows show (banners, building images, icons) by name from
/// Resources/Textures and keeps each one until CleanALL.
/// </summary>
public class CLoadAssetTexture
{
	private static CLoadAssetTexture MyInstance;

	public static CLoadAssetTexture GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CLoadAssetTexture();
			}
			return MyInstance;
		}
	}

	private Dictionary<string, Texture> MemTexture = new Dictionary<string, Texture>();

	public Texture Load(string name_)
	{
		if (string.IsNullOrEmpty(name_))
		{
			return null;
		}
		Texture tex;
		if (MemTexture.TryGetValue(name_, out tex) && tex != null)
		{
			return tex;
		}
		tex = Resources.Load("Textures/" + name_, typeof(Texture)) as Texture;
		MemTexture[name_] = tex;
		return tex;
	}

	public void CleanALL()
	{
		MemTexture.Clear();
	}
}
