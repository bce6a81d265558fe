/*
 * Runs chat timers from a singleton that other code ticks by calling Update. Only the display
 * countdown runs from Update: after Setupdate_display it adds Time.fixedDeltaTime on each call
 * and, once ten seconds' worth has built up, closes the chat display through CChatManager and
 * counts again. The chat timer methods use the same add-then-fire pattern for periodic messages.
 */
using UnityEngine;

public class RunTimeCount : CSingleton<RunTimeCount> {
    private const float MemChatlimit = 120.0f;
    private const float MemChatlimittemp1 = 13.0f;
    private const float MemChatlimittemp2 = 23.0f;
    private const float MemChatlimittemp3 = 53.0f;
    private const float MemChatlimittemp4 = 83.0f;
	
	private const float MemDisplaytimelimit = 10.0f;

    private float MemTime_chat = 0.0f;
    private float MemTime_chattemp1 = 0.0f;
    private float MemTime_chattemp2 = 0.0f;
    private float MemTime_chattemp3 = 0.0f;
    private float MemTime_chattemp4 = 0.0f;
	
	private bool MemDisplayon;
	private float MemDisplaytime = 0.0f;

    public RunTimeCount()
    { }
	
    public void Update() {
		Update_Displaycount();
    }

    /// <summary>
    /// Each call adds one fixed step whatever the real time between calls, so with a 0.02 step the
    /// message fires on roughly the 6001st call, then the count restarts from zero.
    /// </summary>
    private void Update_ChatTipcount() {
        if (MemTime_chat < MemChatlimit) {
            MemTime_chat += Time.fixedDeltaTime;
            return;
        }

        MemTime_chat = 0.0f;
        CSingleton<CChatManager>.GetInst.AddChat(5, "", "");
        CSingleton<CChatManager>.GetInst.RenderChat();
    }

    /// <summary>
    /// Four independent counters, each firing its own message when it reaches its limit and
    /// resetting only itself.
    /// </summary>
    private void Update_Chattest() {
        if (MemTime_chattemp1 < MemChatlimittemp1) {
            MemTime_chattemp1 += Time.fixedDeltaTime;
        } else {
            MemTime_chattemp1 = 0.0f;
            CSingleton<CChatManager>.GetInst.AddChat(1, "테스트 중입니다", "system");
            CSingleton<CChatManager>.GetInst.RenderChat();
        }

        if (MemTime_chattemp2 < MemChatlimittemp2) {
            MemTime_chattemp2 += Time.fixedDeltaTime;
        } else {
            MemTime_chattemp2 = 0.0f;
            CSingleton<CChatManager>.GetInst.AddChat(2, "테스트 중입니다", "system");
            CSingleton<CChatManager>.GetInst.RenderChat();
        }

        if (MemTime_chattemp3 < MemChatlimittemp3) {
            MemTime_chattemp3 += Time.fixedDeltaTime;
        } else {
            MemTime_chattemp3 = 0.0f;
            CSingleton<CChatManager>.GetInst.AddChat(3, "테스트 중입니다", "system");
            CSingleton<CChatManager>.GetInst.RenderChat();
        }

        if (MemTime_chattemp4 < MemChatlimittemp4) {
            MemTime_chattemp4 += Time.fixedDeltaTime;
        } else {
            MemTime_chattemp4 = 0.0f;
            CSingleton<CChatManager>.GetInst.AddChat(1, "긴 글 테스트 중입니다." +
                    "긴 글 테스트 중입니다." +
                    "긴 글 테스트 중입니다." +
                    "긴 글 테스트 중입니다.", "system");
            CSingleton<CChatManager>.GetInst.RenderChat();
        }
    }
	
	/// <summary>
	/// MemDisplayon stays true after firing, so CloseDisplay repeats about every ten seconds' worth
	/// of calls until Stopupdate_display.
	/// </summary>
	private void Update_Displaycount()
	{
		if(MemDisplayon==false)
			return;
		
		if(MemDisplaytime<MemDisplaytimelimit)
		{
			MemDisplaytime+=Time.fixedDeltaTime;
		}
		else
		{
			CSingleton<CChatManager>.GetInst.CloseDisplay();
			MemDisplaytime = 0.0f;
		}
	}
	
	/// <summary>
	/// Calling again while running restarts the ten-second countdown.
	/// </summary>
	public void Setupdate_display()
	{
		MemDisplayon = true;
		MemDisplaytime = 0.0f;
	}
	
	/// <summary>
	/// Pauses without resetting MemDisplaytime; Setupdate_display zeroes it on restart.
	/// </summary>
	public void Stopupdate_display()
	{
		MemDisplayon = false;
	}
}
