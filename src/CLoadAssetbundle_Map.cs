/*
 * Loads a map bundle and, once its same-named asset fully loads, stores it in
 * DungeonDataMgr.MemPartMapAsset. Load returns -1 on error or missing MemDB entry, 1 when done,
 * and 0 otherwise, with no partial progress.
 */
using UnityEngine;

public class CLoadAssetbundle_Map
{
    public CLoadAssetbundle_Map()
    {
    }

    public float Load(string name_, string path_)
    {
        CLoadAssetBundle.LOAD_RETURN_TYPE retType = CLoadAssetBundle.GetInstance.Load(name_, path_);

        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.ERROR)
            return -1f;

        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.LOADED)
            return 1f;

        float ret = 0f;
        if (retType == CLoadAssetBundle.LOAD_RETURN_TYPE.NEW_LOAD)
        {
            if (CLoadAssetBundle.GetInstance.MemDB.ContainsKey(name_) == true)
            {
                Object obj = null;
                float result = CLoadAssetBundle.GetInstance.LoadAsset(name_, name_, typeof(GameObject), ref obj);

                // An asset result of 0.5 leaves ret at 0.
                if (result >= 1f)
                {
                    CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset[name_] = obj as GameObject;
                    ret = 1f;
                }
            }
            else
            {
                return -1f;
            }

        }

        return ret;
    }

    public void DestroyAsset(string name_)
    {
        if (CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset.ContainsKey(name_) == true)
        {
            // The key stays with a null value, so a later call still finds it and destroys again.
            CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset[name_] = null;
            CLoadAssetBundle.GetInstance.DestroyAsset(name_);
        }
        
    }
}
