/*
 * Shows an on-screen error readout. Awake hooks onLog into Unity's log callback. onLog counts
 * Error and Exception entries and keeps the latest of each, with its stack trace, in static
 * fields. Every frame, Update writes the counts and messages into the child GUIText and, once
 * anything has been counted, forwards the text to CLog.
 */
using UnityEngine;

public class CUI_Error : MonoBehaviour {

    private static string LastError = string.Empty;
    private static string LastException = string.Empty;

    public GUIText info = null;    
    public int errorcount = 0;
    public int exceptionCount = 0;
	
    void Awake() {
        // A GUIText on this object or a child is expected, because its material is colored red
        // right after.
        info = gameObject.GetComponentInChildren<GUIText>();
        
        Application.RegisterLogCallback(onLog);
        
        info.material.color = new Color32(255, 0, 0, 255);
    }

    void Start ()
    {
		// Kept across scene loads so the counts accumulate over the whole session.
		DontDestroyOnLoad(this);
    }
	
	void Update () {
        UpdateOther();        
	}

    void UpdateOther()
    {
        string Message = Application.systemLanguage + " - Warnings:" + errorcount.ToString() + " Errors:" + exceptionCount.ToString() + "\n" + LastError + " \n" + "Exception:" + exceptionCount + "\n" + LastException;
        info.text = Message;

        // Once any error or exception is counted, the message and Profiler.logFile go to CLog
        // every frame, not only when new entries arrive.
        if (0 < (exceptionCount + errorcount))
        {
            CLog.LogErrB(Message);
			CLog.LogErrB(Profiler.logFile);
        }
    }

    /// <summary>
    /// Other log types are ignored. The last messages are static and shared by all instances, while
    /// the counters belong to each instance.
    /// </summary>
    public void onLog(string c, string stackTrace, LogType type)
    {
        if (type == LogType.Error)
            errorcount++;

        if (type == LogType.Exception)
            exceptionCount++;

        if (type == LogType.Error)
            LastError = c + stackTrace;

        if (type == LogType.Exception)
            LastException = c + stackTrace;
    }
}
