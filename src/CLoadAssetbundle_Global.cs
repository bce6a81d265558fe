/*
 * Loads the "global" bundle, then reads each entry of FileName from it as a text asset and hands
 * its bytes to the COtherXMLParser method matching that name. loadComplet keeps one flag per entry
 * across calls, so each entry is parsed once. Load returns -1 on error, 0 while an entry is still
 * loading, 0.8 on the call that finishes the last entries, and 1 once the bundle was already
 * loaded or every entry was done before the call.
 */
using System.IO;
using UnityEngine;

public class CLoadAssetbundle_Global
{
    string[] FileName = {
        "global",
        "globalError"
    };
    private bool[] loadComplet;
    public CLoadAssetbundle_Global() 
    {
        loadComplet = new bool[FileName.Length];
    }

    public float Load()
    {
        CLoadAssetBundle.LOAD_RETURN_TYPE retType = CLoadAssetBundle.GetInstance.Load("global", "Global");

        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.ERROR)
        {
            Debug.Log("CLoadAssetBundle.LOAD_RETURN_TYPE.ERROR");
            return -1f;
        }

        // 로딩이 끝나있었을경우
        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.LOADED)
            return 1f;

        float ret = 0f;
        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.NEW_LOAD)
        {
            ret = 0.8f;
            Object obj = null;

            int check = 0;
            // Entries load in array order and the first unfinished one returns 0, so if "global"
            // completes but "globalError" does not, the next call skips "global".
            for (int i = 0; i < FileName.Length; i++)
            {
                if (true == loadComplet[i])
                {
                    check++;
                    continue;
                }
                float r = CLoadAssetBundle.GetInstance.LoadAsset("global", FileName[i], typeof(TextAsset), ref obj);

                if (1f <= r)
                {
                    loadComplet[i] = true;
                    if (obj != null)
                    {
                        MemoryStream stream = new MemoryStream((obj as TextAsset).bytes);
                        BinaryReader reader = new BinaryReader(stream);
                            switch (FileName[i])
                            {
                                case "global":
                                    CSingleton<COtherXMLParser>.GetInst.LoadStringManagerData(reader);
                                    break;
                                case "globalError":
                                    CSingleton<COtherXMLParser>.GetInst.LoadServerErrorData(reader);
                                    break;
                            }
                    }
                }
                else
                    return 0f;
            }            

            // check counts only entries finished on earlier calls.
            if(FileName.Length == check)
                return 1f;
        }

        return ret;
    }
}
