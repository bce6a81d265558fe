/*
 * Plays a sound effect by code. On an object named "Star", only as many calls play as there are
 * stars for the current scene.
 */
using UnityEngine;

/// <summary>
/// 이펙트 사운드 재생 클래스
/// </summary>
public class CEffectSound : MonoBehaviour
{
    private int num;
    void efcSound(int code_)
    {
        if (gameObject.name == "Star")
        {
            int _cnt = 0;

            CFrameBattle _battle = (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameBattle);
            if (_battle != null)
            {
                _cnt = _battle.MemStar;
            }

            if ((CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameWarfare) != null)
            {
                _cnt = 3;
            }

            if ((CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameArena) != null)
            {
                _cnt = 3;
            }

            // num counts calls on this instance, so only the first _cnt calls play; for example,
            // with MemStar 2 the first and second calls play and the third does not. Warfare and
            // arena scenes use a limit of 3.
            if (_cnt > num)
            {
                FModManager.GetInstance.PlaySoundEffect((uint)code_);
            }
            num++;
        }
        else
        {
            FModManager.GetInstance.PlaySoundEffect((uint)code_);
        }
    }
}
