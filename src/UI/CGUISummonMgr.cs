using UnityEngine;

public class CGUISummonMgr : CSingleton<CGUISummonMgr>
{
}
