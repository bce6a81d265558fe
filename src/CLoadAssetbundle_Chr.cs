using UnityEngine;

public class CLoadAssetbundle_Chr : CSingleton<CLoadAssetbundle_Chr>
{
    #region Func
    // 캐릭터 로딩 처리
    public float Load(string name_, string path_, int variation_, bool async_ = true)
    {
        // When variation_ is not -1, the texture bundle name_ + "_" + variation_ must reach 1
        // before the model bundle is requested. For example, "knight" with 2 loads "knight_2"
        // first. A texture result from 0 up to below 1 makes this call return 0; a negative one is returned as is.
        if (-1 != variation_)
        {
            string assetName = name_ + "_" ;
            assetName = assetName + variation_;

            // 장비에 의존하는 텍스쳐를 먼저 받음
            float texRet = LoadTex(assetName, path_);
            if (texRet < 0f)
                return texRet;
            if(true != (texRet >= 1f))
                return 0f;
        }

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
                // Progress is 0.8 once the bundle is in MemDB, plus 0.2 of the asset load. For
                // example, a half-loaded asset gives 0.8 + 0.5 * 0.2 = 0.9.
                ret = 0.8f;
                float result = 0f;
                Object obj = null;
                if(async_ == true)
                    result = CLoadAssetBundle.GetInstance.LoadAsyncAsset(name_, name_, typeof(GameObject), ref obj);
                else
                    result = CLoadAssetBundle.GetInstance.LoadAsset(name_, name_, typeof(GameObject), ref obj);
                ret += result * 0.2f;

                // Only a fully loaded, non-null object is cached in MemChrAsset.
                if(result >= 1f && obj != null)
                     CCharMngr.Get.MemChrAsset[name_] = obj;
            }
            else
            {
                // -11111 marks a bundle reported as newly loaded but absent from MemDB, kept apart
                // from the -1 error value.
                return -11111f;
            }
            
        }

        return ret;
    }

    // 텍스쳐 로딩 처리
    public float LoadTex(string name_, string path_)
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
                // Texture bundles only need to be present in MemDB. No asset is extracted from
                // them here.
                ret = 1f;
            }
            else
            {
                return -11111f;
            }

        }

        return ret;
    }

    public void DestroyAsset(string name_)
    {
        CLoadAssetBundle.GetInstance.DestroyAsset(name_);
     }

    #endregion
}
