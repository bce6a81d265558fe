using UnityEngine;

namespace Common
{
    /// <summary>
    /// Idle is explicitly 0; Upgrade and Max follow as 1 and 2.
    /// </summary>
    public enum eGuildBuildingState
    {
        Idle = 0, //버튼 없음
        Upgrade, //Upgrade
        Max //Max상태
    };
}
