using UnityEngine;

/// <summary>
/// 오브젝트 풀링 관리하는 클래스
/// </summary>
public class CObjectPool : CSingleton<CObjectPool>
{
    /// <summary>
    /// 로딩화면 배경 
    /// </summary>
    private Texture[] MemLoadingBG = new Texture[4];

    /// <summary>
    /// 로딩화면 배경 
    /// </summary>
    public void PoolInLoadingBG()
    {
        // Loads LoadingBG_01 to LoadingBG_04 on demand; already-loaded slots are skipped, so
        // repeat calls are cheap.
        for (int i = 0; i < MemLoadingBG.Length; ++i )
        {
            if(null == MemLoadingBG[i])
            {
                MemLoadingBG[i] = Resources.Load("Textures/BG/LoadingBG_" + (i + 1).ToString("D2")) as Texture;
            }
        }
    }

    /// <summary>
    /// 로딩화면 배경 
    /// </summary>
    public Texture GetLoadingBG(int Index)
    {
        // Index must be 0-3, and the entry may be null if the pool has not been filled or the
        // resource is missing.
        return MemLoadingBG[Index];
    }

    /// <summary>
    /// 종료
    /// </summary>
    public override void DestroyInst()
    {
        for(int i = 0; i < MemLoadingBG.Length;++i)
        {
            MemLoadingBG[i] = null;
        }

        // After this, GetLoadingBG and PoolInLoadingBG throw until a new instance is created.
        MemLoadingBG = null;
        base.DestroyInst();
    }

}
