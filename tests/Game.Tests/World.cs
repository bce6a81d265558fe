// Test helpers: a fresh world for each test (the stand-in engine's objects and the game's singletons), the first
// scene's script objects, and answer packets handed to ServerManager as the server's frames would be.
using System;
using System.IO;
using System.Reflection;
using ServerNet.Protocol;
using ServerNet.Protocol.Tcp;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class World
{
    static World()
    {
        string prefs = Path.Combine(Path.GetTempPath(), "game-tests-prefs-" + Environment.ProcessId);
        Directory.CreateDirectory(prefs);
        Environment.SetEnvironmentVariable(PlayerPrefs.FolderVariable, prefs);
        // Web calls go to this machine only; a test that needs answers starts a server and sets its own port.
        Environment.SetEnvironmentVariable("GAME_WEB_HOST", "127.0.0.1:9");
    }

    /// <summary>Destroys every engine object, empties the prefs and drops every singleton of the game, so the next use makes a new one.</summary>
    public static void Reset()
    {
        EngineLoop.Reset();
        // A fresh device: no prefs an earlier test left (guest key, formations, auto, language) and the first language.
        File.Delete(PlayerPrefs.FilePath);
        PlayerPrefs.Folder = PlayerPrefs.Folder;
        CStringManager.MemStringType = Common.eStringType.ko;
        // The same draws each run, so a test's outcome does not hang on chance.
        UnityEngine.Random.InitState(1);
        foreach (Type type in typeof(ServerManager).Assembly.GetTypes())
        {
            if (type.IsGenericTypeDefinition) continue;
            for (Type b = type.BaseType; b != null; b = b.BaseType)
                if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(CSingleton<>) && b.GetGenericArguments()[0] == type)
                    b.GetField("m_Inst", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (f.FieldType == type && !f.IsInitOnly && !f.IsLiteral) f.SetValue(null, null);
        }
    }

    /// <summary>The first scene's objects: the build setting pointed at the port, and the server object.</summary>
    public static void Scene(int port = 7700)
    {
        Reset();
        PlayerPrefs.SetString("GameServerIP", "127.0.0.1");
        PlayerPrefs.SetInt("GameServerPort", port);
        new GameObject("BuildSetting").AddComponent<CBuildSetting>().gameObject.AddComponent<CDontDestroy>();
        new GameObject("ServerManager").AddComponent<CServerConverter>().gameObject.AddComponent<CDontDestroy>();
        CSingleton<ServerManager>.GetInst.SerchServerObj();
        Frames(1);
    }

    /// <summary>
    /// The first scene as the Player makes it: the build setting (a test build, validated as the scene loads)
    /// pointed at the game server's port, the server object, and "Main" with StartMain.
    /// </summary>
    public static CBuildSetting FirstScene(int gamePort)
    {
        PlayerPrefs.SetString("GameServerIP", "127.0.0.1");
        PlayerPrefs.SetInt("GameServerPort", gamePort);
        CBuildSetting setting = new GameObject("BuildSetting").AddComponent<CBuildSetting>();
        setting.BuildType = Common.eBuildType.Test;
        setting.SendMessage("OnValidate");
        setting.gameObject.AddComponent<CDontDestroy>();
        new GameObject("ServerManager").AddComponent<CServerConverter>().gameObject.AddComponent<CDontDestroy>();
        new GameObject("Main").AddComponent<StartMain>();
        return setting;
    }

    /// <summary>A loopback port nothing listens on now.</summary>
    public static int FreePort()
    {
        System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        l.Start();
        int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    /// <summary>The repository's data/ folder (the shipped data tables and view values).</summary>
    public static string DataFolder()
    {
        string dir = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "Game.csproj"))) dir = Path.GetDirectoryName(dir);
        return Path.Combine(dir, "data");
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++) EngineLoop.Step();
    }

    /// <summary>Hands ServerManager an answer as the server sends it: packet id, body length, protobuf body.</summary>
    public static void Answer<T>(PACKET packet, T body)
    {
        byte[] data = ProtoLoader.SerializeProtoObject(body);
        byte[] frame = new byte[8 + data.Length];
        BitConverter.GetBytes((int)packet).CopyTo(frame, 0);
        BitConverter.GetBytes(data.Length).CopyTo(frame, 4);
        data.CopyTo(frame, 8);
        CSingleton<ServerManager>.GetInst.RecivePacket(frame);
    }
}
