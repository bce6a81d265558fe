using UnityEngine;

/// <summary>
/// Patch frame: downloads, one after another, the files of every patch the version list named
/// (CVersion.MemPathFile) into the device folder, shows the progress, saves the new version once
/// all are on disk and then opens the title screen.
/// </summary>
class CFramePath : IFrameBase
{
    private CDownloadAsscet MemDownAsset;
    private int MemPatchIndex;
    private int MemFileIndex;
    private bool MemDone;
    private UILabel MemProgressTxt;

    public override void Initialize()
    {
        MemDownAsset = new CDownloadAsscet();
        MemPatchIndex = 0;
        MemFileIndex = 0;
        MemDone = false;
        MemProgressTxt = GameObject.Find("UI Root/Camera_5/Anchor-Center/ProgressTxt").GetComponent<UILabel>();
    }

    public override void Update()
    {
        if (MemDone || CSingleton<CFrameManager>.GetInst.MemChangeScene)
        {
            return;
        }

        var patches = CVersion.GetInstance.MemPathFile;
        if (MemPatchIndex >= patches.Count)
        {
            SaveVersion();
            MemDone = true;
            CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Title, false, Common.eSceneEffectType.FideInOut, 0.1f, 0.1f);
            return;
        }

        CPortraitLoader.PathFileData patch = patches[MemPatchIndex];
        if (patch.DataName == null || MemFileIndex >= patch.DataName.Length)
        {
            MemPatchIndex++;
            MemFileIndex = 0;
            return;
        }

        // FileDownload starts a request only when none is running; a finished or failed request
        // leaves it null, so calling again either moves on or retries.
        MemDownAsset.FileDownload(CAssetbundleUtil.MemSavePath, patch.DataName[MemFileIndex], patch.LByte);
        if (MemDownAsset.request == null && MemDownAsset.GetProgressValue >= 1.0f)
        {
            MemDownAsset.Distory();
            MemDownAsset = new CDownloadAsscet();
            MemFileIndex++;
        }

        if (MemProgressTxt != null)
        {
            MemProgressTxt.text = string.Format("{0}/{1}  {2:0}%", MemFileIndex + 1, patch.DataName.Length, MemDownAsset.GetProgressValue * 100.0f);
        }
    }

    /// <summary>
    /// The last patch's version becomes the device's, so the next start asks for nothing.
    /// </summary>
    private void SaveVersion()
    {
        var patches = CVersion.GetInstance.MemPathFile;
        if (patches.Count == 0)
        {
            return;
        }
        int[] ver = patches[patches.Count - 1].Ver;
        PlayerPrefs.SetInt("Ver0", ver[0]);
        PlayerPrefs.SetInt("Ver1", ver[1]);
        PlayerPrefs.SetInt("Ver2", ver[2]);
        PlayerPrefs.Save();
        patches.Clear();
    }

    public override void Release()
    {
        if (MemDownAsset != null)
        {
            MemDownAsset.Distory();
        }
    }
}
