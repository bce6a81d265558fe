using UnityEngine;

/// <summary>
/// The script on the first scene's "Main" object: it sets the frame manager going on the intro
/// frame, then each frame advances the game's clock (the server time), the fades, the frame manager
/// and the open windows, and reads the developer hotkeys (CKeyDownManager, off in live builds). It also
/// carries the submit handlers that the chat and friend-search inputs are bound to.
/// </summary>
public class StartMain : MonoBehaviour
{
    void Awake()
    {
        // "Main" lives for the whole run; the frames replace the scenes around it.
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        // The built-in texts of the language are there from the first frame (the intro's popups show them);
        // the title lays the downloaded string table over them. The language is the one the settings saved.
        CStringManager.MemStringType = (Common.eStringType)PlayerPrefs.GetInt(Common.Define.LanguageSettig, (int)CStringManager.MemStringType);
        CSingleton<CStringManager>.GetInst.Init();
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Intro, false, Common.eSceneEffectType.FideInOut, 0.0f, 0.0f);
    }

    void Update()
    {
        CSingleton<CTimeManager>.GetInst.Update();
        CSingleton<CSceneLoadingManager>.GetInst.Update();
        CSingleton<CFrameManager>.GetInst.UpdateFrame();
        INGUIWinMgr.GetInst.Update();
        CSingleton<CKeyDownManager>.GetInst.Update();
    }

    void LateUpdate()
    {
        CSingleton<CFrameManager>.GetInst.Render();
    }

    void OnApplicationQuit()
    {
        CSingleton<CFrameManager>.GetInst.DestroyInst();
    }

    /// <summary>
    /// The chat window's channel input: moves to the channel number typed.
    /// </summary>
    public void OnSendChatChannel()
    {
        CSingleton<CChatManager>.GetInst.InputChannel();
    }

    /// <summary>
    /// The chat window's message input: sends the typed message to the channel or guild.
    /// </summary>
    public void OnSendChatMessage()
    {
        CSingleton<CChatManager>.GetInst.InputChatMessage();
    }

    /// <summary>
    /// The friend window's search input: asks the server for the nickname typed.
    /// </summary>
    public void SerchSendEvent()
    {
        if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIFriendWindow"))
        {
            (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"] as CGUIFriendWindow).SerchSendEvent();
        }
    }
}
