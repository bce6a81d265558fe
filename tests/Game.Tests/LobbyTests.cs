// Tests of the lobby jobs (top bar, attendance, access-time rewards), and the helpers the mail, friend,
// chat, event and quest tests share: a logged-in player's scene, the requests the client sent, and the
// scroll views a window's prefab would carry.
using System;
using Common;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

public static class Lobby
{
    /// <summary>The first scene with the English texts selected, as the start leaves it.</summary>
    public static void Start(int port = 7700)
    {
        World.Scene(port);
        CSingleton<CSceneLoadingManager>.GetInst.CreatePanel();
        CSingleton<CStringManager>.GetInst.SelectLanguage(eStringType.en);
    }

    /// <summary>The last request of that packet the client sent (ServerManager keeps it until its answer).</summary>
    public static T Sent<T>(PACKET packet)
    {
        byte[] frame = CSingleton<ServerManager>.GetInst.MemDisconnectCheck[packet];
        byte[] body = new byte[BitConverter.ToInt32(frame, 4)];
        Array.Copy(frame, 8, body, 0, body.Length);
        return ProtoLoader.DeserializeProtoObject<T>(body);
    }

    public static bool WasSent(PACKET packet)
    {
        return CSingleton<ServerManager>.GetInst.MemDisconnectCheck.ContainsKey(packet);
    }

    public static GameObject Prefab(string name)
    {
        return (GameObject)Resources.Load("Prefab/" + name);
    }

    /// <summary>Gives a prefab's scroll view its grid and row template, as the prefab holds them.</summary>
    public static void Scroll2(string prefab, string path, Type row)
    {
        UIScrollView2 view = Prefab(prefab).transform.FindChild(path).GetComponent<UIScrollView2>();
        view.Grid = view.transform.FindChild("Grid").GetComponent<UIGrid>();
        view.Grid.cellWidth = 100f;
        view.Grid.cellHeight = 100f;
        view.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 400f, 400f);
        view.TemplatePrefab = Row(row);
    }

    /// <summary>The row objects a window's scroll view made: its active children carrying the row script.</summary>
    public static System.Collections.Generic.List<GameObject> Rows(Transform list, Type row)
    {
        var rows = new System.Collections.Generic.List<GameObject>();
        foreach (Transform child in list)
            if (child.gameObject.activeSelf && Array.Exists(child.GetComponents<Component>(), c => row.IsInstanceOfType(c))) rows.Add(child.gameObject);
        return rows;
    }

    /// <summary>A row prefab carrying its row script.</summary>
    public static GameObject Row(Type row)
    {
        GameObject prefab = Prefab("Row_" + row.Name);
        prefab.GetComponent(row);
        return prefab;
    }

    /// <summary>Gives a prefab's list view its line count, cell size, clip and row template, as the prefab holds them.</summary>
    public static void Scroll3(string prefab, string path, Type row)
    {
        UIScrollView3 view = Prefab(prefab).transform.FindChild(path).GetComponent<UIScrollView3>();
        view.LineCount = 1;
        view.CellWidth = 100f;
        view.CellHeight = 100f;
        view.GetComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 400f, 400f);
        view.TemplatePrefab = Row(row);
    }

    /// <summary>
    /// The downloaded string table (every text past the built-in ones, from 1722 on), read as its loader
    /// reads it; the texts given, the rest blank.
    /// </summary>
    public static void Strings(params (int key, string text)[] texts)
    {
        var table = new System.Collections.Generic.Dictionary<int, string>();
        int last = 1722;
        foreach (var t in texts) { table[t.key] = t.text; last = Math.Max(last, t.key); }
        System.IO.MemoryStream stream = new System.IO.MemoryStream();
        System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
        writer.Write(1);
        writer.Write(last - 1722 + 1);
        for (int key = 1722; key <= last; key++)
        {
            writer.Write(key);
            string text;
            if (!table.TryGetValue(key, out text)) text = "null";
            for (int language = 0; language < 10; language++) { writer.Write(text); writer.Write(24); }
        }
        writer.Flush();
        stream.Position = 0;
        CSingleton<COtherXMLParser>.GetInst.LoadStringManagerData(new System.IO.BinaryReader(stream));
        CSingleton<CStringManager>.GetInst.SelectLanguage(eStringType.en);
    }

    public static string Text(INGUIWin win, string path)
    {
        return win.MemWin.transform.FindChild(path).GetComponent<UILabel>().text;
    }
}

public class LobbyTests
{
    /// <summary>The attendance table: a month of 28 daily mail rewards and the 7-days-running reward.</summary>
    static void AttendanceTable()
    {
        COtherXMLParser tables = CSingleton<COtherXMLParser>.GetInst;
        for (int day = 1; day <= 28; day++)
        {
            uint code = (uint)(500 + day);
            tables.MemAttendanceData[day] = new System.Collections.Generic.List<CAttendanceData> { new CAttendanceData { Day = day, MailRewardCode = code } };
            tables.MemAttendanceVipinfo.Add(new CAttendanceVipInfo { Day = day });
            CMailRewardData reward = new CMailRewardData { Code = code, Type = (int)eMailItemType.Gold, TypeValue = day * 100, IconNumber = 2 };
            for (int l = 0; l < 10; l++) reward.Text[l] = "Gold " + day * 100;
            tables.MemMailRewared[code] = reward;
        }
        tables.Mem7AttendanceData.Add(new C7AttendanceData { Day = 7, MailRewardCode = 600 });
        tables.MemMailRewared[600] = new CMailRewardData { Code = 600, Type = (int)eMailItemType.Cash, TypeValue = 50 };
    }

    [Fact]
    public void TheFirstLobbyAfterLogInShowsTheAttendanceChecked()
    {
        Lobby.Start();
        AttendanceTable();
        World.Answer(PACKET.C2G_ATTENDANCE_CHECK_ACK, new C2G_ATTENDANCE_CHECK_ACK { AttendanceData = new SAttendance { chacknum = 3, straight = 7 } });
        Assert.True(CSingleton<CPlayerManager>.GetInst.MemSetAttendanceData);
        // A check of 0 keeps the days already counted.
        World.Answer(PACKET.C2G_ATTENDANCE_CHECK_ACK, new C2G_ATTENDANCE_CHECK_ACK { AttendanceData = new SAttendance { chacknum = 0, straight = 0 } });
        Assert.Equal(3, CSingleton<CPlayerManager>.GetInst.Attendance);
        Assert.Equal(7, CSingleton<CPlayerManager>.GetInst.AttendanceCnt);

        // The title marks the first lobby after log-in; the lobby makes the window, queues its events, and shows
        // them once faded in.
        INGUIWinFactory.Create<CGUIAttendanceCheck>("AttendanceCheckUI", 1, UIAnchor.Side.Center, eWinType.Popup, true);
        CSingleton<INGUIEventStack>.GetInst.FristPowerON = true;
        CSingleton<INGUIEventStack>.GetInst.ChackLobbyOpenStack();
        CSingleton<INGUIEventStack>.GetInst.FadeEndStack();
        CSingleton<INGUIEventStack>.GetInst.Update();

        INGUIWin win = INGUIWinMgr.GetInst.MemPopupList["CGUIAttendanceCheck"];
        Assert.True(win.MemOpen);
        Transform grid = win.MemWin.transform.FindChild("Body/ItemList_0/Grid");
        Assert.True(grid.FindChild("1_Item/Check_Img").gameObject.activeSelf);
        Assert.False(grid.FindChild("2_Item/Check_Img").gameObject.activeSelf);
        Assert.False(grid.FindChild("2_Item/Cover_Img").gameObject.activeSelf);
        Assert.True(grid.FindChild("3_Item/Cover_Img").gameObject.activeSelf);
        Assert.Equal("Gold 300", grid.FindChild("2_Item/Item_Text").GetComponent<UILabel>().text);
        Assert.Equal("7", Lobby.Text(win, "Body/ItemList_1/DayImfo_Text/Day_Text"));
        Assert.True(win.MemWin.transform.FindChild("Body/ItemList_1/Icon/Check").gameObject.activeSelf);

        UIEventListener.Click(win.MemWin.transform.FindChild("Body/Btn_X").gameObject);
        Assert.False(win.MemOpen);
        Assert.Empty(EngineLoop.Errors);
    }

    [Fact]
    public void AccessTimeRewardsComeDueWithPlayTimeAndCreditTheDifference()
    {
        Lobby.Start();
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        for (int i = 1; i <= 5; i++)
            CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData[i] = new CAccessTimeReward { Index = i, Time = i * 2 };
        CAsscessTimeManager access = CSingleton<CAsscessTimeManager>.GetInst;
        access.SetAcessTime(0);
        CSingleton<CPlayerManager>.GetInst.PlayerGold = 1000;
        Assert.False(access.GetAccessRewardState());

        // The frame manager counts play time each frame (30 frames a second here).
        for (int i = 0; i < 75; i++) { access.Update(); World.Frames(1); }
        Assert.Equal(2, access.GetAsscessTime());
        Assert.True(access.GetAccessRewardState());

        // An answer with no first reward changes nothing.
        World.Answer(PACKET.C2G_TR_ACCESSTIME_REWARD_ACK, new C2G_TR_ACCESSTIME_REWARD_ACK { Item1_Type = (int)TimeRewardType.Gold, Item1_Value = 0, TR_AccessTime = new STR_AccessTime { process_count = 1 } });
        Assert.False(access.GetGetReward(0));

        World.Answer(PACKET.C2G_TR_ACCESSTIME_REWARD_ACK, new C2G_TR_ACCESSTIME_REWARD_ACK
        {
            Item1_Type = (int)TimeRewardType.Gold, Item1_Value = 1200,
            Item2_Type = (int)TimeRewardType.Cash, Item2_Value = 50,
            TR_AccessTime = new STR_AccessTime { process_count = 1 },
        });
        Assert.Equal(1200, CSingleton<CPlayerManager>.GetInst.PlayerGold);
        Assert.Equal(50, CSingleton<CPlayerManager>.GetInst.PlayerCash);
        CPopupData popup = CSingleton<CPopupManager>.GetInst.GetPopupData();
        Assert.Equal(200, popup.MemResultData.MemGoldvalue);
        Assert.Equal(50, popup.MemResultData.MemCashvalue);
        Assert.True(access.GetGetReward(0));
        Assert.False(access.GetAccessRewardState());
    }
}

/// <summary>A frame with nothing in it, to move the frame manager to a scene id through its own transition.</summary>
public class BlankFrame : IFrameBase
{
}

public static class Frames
{
    /// <summary>Runs the frame manager's transition (as StartMain's update does) until that scene is the current one.</summary>
    public static void Enter(eSceneID scene)
    {
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<BlankFrame>(scene, false, eSceneEffectType.FideInOut, 0f, 0f);
        for (int i = 0; i < 300 && (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != scene || CSingleton<CFrameManager>.GetInst.MemChangeScene); i++)
        {
            CSingleton<CSceneLoadingManager>.GetInst.Update();
            CSingleton<CFrameManager>.GetInst.UpdateFrame();
            World.Frames(1);
        }
        Assert.Equal(scene, CSingleton<CFrameManager>.GetInst.GetNowSceneID());
    }
}
