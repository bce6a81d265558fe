/// <summary>
/// Where the game's downloadable files are: the server folder CBuildSetting sets for the platform,
/// and the device folder the Android side reports for saved files.
/// </summary>
public class CAssetbundleUtil
{
	private static CAssetbundleUtil MyInstance;

	public static CAssetbundleUtil GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new CAssetbundleUtil();
			}
			return MyInstance;
		}
	}

	public static string MemSavePath = string.Empty;

	private static string MemPath = string.Empty;

	public void SetPath(string path_)
	{
		MemPath = path_;
	}

	public static string GetPath()
	{
		return MemPath;
	}
}
