// The host's part, standing in for the engine's player loading the game's first scene: it sets the server
// setting, makes the scene objects that carry the game's scripts, and runs the stand-in engine's frame loop.
//   dotnet run --project stubs/Player -- [--frames N] [--port P] [--click FRAME:OBJECT]... [--type FRAME:OBJECT:TEXT]...
// --click clicks the named object (through its UIEventListener) at that frame; --type puts the text into the
// named object's UIInput and submits it. Exit code 1 when a script threw.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        int frames = 600, port = 7700;
        var actions = new SortedDictionary<int, List<Action>>();
        for (int i = 0; i < args.Length - 1; i += 2)
        {
            string value = args[i + 1];
            switch (args[i])
            {
                case "--frames": frames = int.Parse(value); break;
                case "--port": port = int.Parse(value); break;
                case "--click": At(actions, value, 2, p => Click(p[1])); break;
                case "--type": At(actions, value, 3, p => Type(p[1], p[2])); break;
                default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
            }
        }

        PlayerPrefs.SetString("GameServerIP", "127.0.0.1");
        PlayerPrefs.SetInt("GameServerPort", port);
        PlayerPrefs.Save();

        // The game's web calls go to this machine (the stand-in server's web port), never to an address the code names.
        if (Environment.GetEnvironmentVariable("GAME_WEB_HOST") == null)
            Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:7701");

        // The first scene: its objects and the scripts they carry. The scene's build setting is a test build; the
        // editor validates it as the scene loads, which sets its asset path.
        CBuildSetting buildSetting = new GameObject("BuildSetting").AddComponent<CBuildSetting>();
        buildSetting.BuildType = Common.eBuildType.Test;
        buildSetting.SendMessage("OnValidate");
        buildSetting.gameObject.AddComponent<CDontDestroy>();
        new GameObject("ServerManager").AddComponent<CServerConverter>().gameObject.AddComponent<CDontDestroy>();
        new GameObject("Main").AddComponent<StartMain>();

        for (int frame = 1; frame <= frames && !Application.QuitRequested; frame++)
        {
            if (actions.TryGetValue(frame, out var due))
                foreach (var act in due) act();
            EngineLoop.Step();
            if (Input.GetMouseButton(0)) Input.SetMouseButton(0, false);
        }
        Common.eSceneID scene = CSingleton<CFrameManager>.GetInst.GetNowSceneID();
        EngineLoop.Broadcast("OnApplicationQuit");
        Console.WriteLine("Player: " + EngineLoop.Frame + " frames, frame " + scene + ", " + EngineLoop.Errors.Count + " script errors");
        return EngineLoop.Errors.Count == 0 ? 0 : 1;
    }

    static void At(SortedDictionary<int, List<Action>> actions, string spec, int parts, Action<string[]> act)
    {
        string[] p = spec.Split(':', parts);
        int frame = int.Parse(p[0]);
        if (!actions.TryGetValue(frame, out var list)) actions[frame] = list = new List<Action>();
        list.Add(() => act(p));
    }

    /// <summary>A click is a touch on the screen (mouse button 0 down for that frame) over the object.</summary>
    static void Click(string objectName)
    {
        Input.SetMouseButton(0, true);
        UIEventListener.Click(GameObject.Find(objectName));
    }

    static void Type(string objectName, string text)
    {
        UIInput input = GameObject.Find(objectName).GetComponent<UIInput>();
        input.value = text;
        input.Submit();
    }
}
