/*
 * Registers UI anchor objects with the INGUIWinMgr singleton according to the name of their parent
 * camera, and unregisters them when they are destroyed. Anchors under "Camera_1" to "Camera_7" go
 * into MemAnchor slots 0 to 6, keyed by the anchor's own name, while an anchor under "Camera"
 * becomes MemSingleTownAnchor. Awake adds and OnDestroy removes, so both rely on the same parent
 * and name. Two plain data structs follow.
 */
using System.Collections.Generic;
using System;

using UnityEngine;


public class INGUIWinFindAnchor : MonoBehaviour
{
    static Dictionary<string, int> nameIndexTable;
    static Dictionary<string, int> nameOrderTable;
        

    void Awake()
    {
        // The object must have a parent; any parent name not listed registers nothing.
        // Dictionary.Add throws if two anchors with the same name sit under the same camera.
        switch (gameObject.transform.parent.name)
        {
            case "Camera_1":
                INGUIWinMgr.GetInst.MemAnchor[0].Add(gameObject.name, gameObject);
                break;
            case "Camera_2":
                INGUIWinMgr.GetInst.MemAnchor[1].Add(gameObject.name, gameObject);
                break;
            case "Camera_3":
                INGUIWinMgr.GetInst.MemAnchor[2].Add(gameObject.name, gameObject);
                break;
            case "Camera_4":
                INGUIWinMgr.GetInst.MemAnchor[3].Add(gameObject.name, gameObject);
                break;
            case "Camera_5":
                INGUIWinMgr.GetInst.MemAnchor[4].Add(gameObject.name, gameObject);
                break;
            case "Camera_6":
                INGUIWinMgr.GetInst.MemAnchor[5].Add(gameObject.name, gameObject);
                break;
            case "Camera_7":
                INGUIWinMgr.GetInst.MemAnchor[6].Add(gameObject.name, gameObject);
                break;
            case "Camera":
                INGUIWinMgr.GetInst.MemSingleTownAnchor = gameObject;
                // Snaps the town anchor to its parent's origin when it registers.
                INGUIWinMgr.GetInst.MemSingleTownAnchor.transform.localPosition = new Vector3(0, 0, 0);
                break;
        }
    }
    void OnDestroy()
    {
        // Removal looks up the name the object has at destruction; Dictionary.Remove ignores a key
        // that is not present.
        switch (gameObject.transform.parent.name)
        {
            case "Camera_1":
                INGUIWinMgr.GetInst.MemAnchor[0].Remove(gameObject.name);
                break;
            case "Camera_2":
                INGUIWinMgr.GetInst.MemAnchor[1].Remove(gameObject.name);
                break;
            case "Camera_3":
                INGUIWinMgr.GetInst.MemAnchor[2].Remove(gameObject.name);
                break;
            case "Camera_4":
                INGUIWinMgr.GetInst.MemAnchor[3].Remove(gameObject.name);
                break;
            case "Camera_5":
                INGUIWinMgr.GetInst.MemAnchor[4].Remove(gameObject.name);
                break;
            case "Camera_6":
                INGUIWinMgr.GetInst.MemAnchor[5].Remove(gameObject.name);
                break;
            case "Camera_7":
                INGUIWinMgr.GetInst.MemAnchor[6].Remove(gameObject.name);
                break;
            case "Camera":
                INGUIWinMgr.GetInst.MemSingleTownAnchor = null;
                break;
        }
    }
}

/// <summary>
/// Bundles a window class name, its payload and an index.
/// </summary>
public struct INGUIWinData
{
    public INGUIWinData(string ClassName_, object Data_, int Index_)
    {
        ClassName = ClassName_;
        Data = Data_;
        Index = Index_;

        // The struct constructor must assign every field, so the flag is set to false explicitly.
        BeforLoadingState = false;
    }

    public string ClassName;
    public object Data;
    public int Index;
    public bool BeforLoadingState;
};

/// <summary>
/// Groups an index with three integer codes.
/// </summary>
public struct FlogSet
{
    public FlogSet(int Index_, int TitleCode_, int InfoCode_, int BtCode_)
    {
        Index = Index_;
        TitleCode = TitleCode_;
        InfoCode = InfoCode_;
        BtCode = BtCode_;
    }

    public int Index;
    public int TitleCode;
    public int InfoCode;
    public int BtCode;
};
