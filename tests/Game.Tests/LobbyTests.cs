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
    public static void Start()
    {
        World.Scene();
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

    /// <summary>The row objects a window's scroll view made (its grid's active children).</summary>
    public static System.Collections.Generic.List<GameObject> Rows(Transform grid)
    {
        var rows = new System.Collections.Generic.List<GameObject>();
        foreach (Transform child in grid)
            if (child.gameObject.activeSelf) rows.Add(child.gameObject);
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
