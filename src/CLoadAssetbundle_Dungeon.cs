/*
 * Loads a dungeon bundle through the shared CLoadAssetBundle and reports progress as a float: -1
 * on error or when MemDB lacks the name, 1 if already loaded, otherwise 0.8 plus a fifth of the
 * GameObject load result. A fully loaded object is cached in MemDungeonObj under the bundle name.
 */
using UnityEngine;
using System.Collections.Generic;

public class CLoadAssetbundle_Dungeon : CSingleton<CLoadAssetbundle_Dungeon>
{
    public Dictionary<string, Object> MemDungeonObj = new Dictionary<string, Object>();
    /// <summary>
    /// 던전 로딩 처리
    /// </summary>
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
                ret = 0.8f;
                Object obj = null;
                float retdb = CLoadAssetBundle.GetInstance.LoadAsset(name_, name_, typeof(GameObject), ref obj);
                // For example, an asset result of 0.5 gives 0.8 + 0.1 = 0.9, and only a result of
                // 1 reaches 1.
                ret += retdb * 0.2f;

                if (retdb >= 1f)
                    MemDungeonObj[name_] = obj;
            }
            else
            {
                return -1f;
            }
        }

        return ret;        
    }

    public Object GetAsset(string name_, string ID_)
    { 
       return CLoadAssetBundle.GetInstance.GetAsset(name_, ID_);
    }  

    public void DestroyAsset(string name_)
    { 
       CLoadAssetBundle.GetInstance.DestroyAsset(name_); 
    }
}
