/*
 * Defines timed event triggers and a loader that reads them from a binary stream into a table
 * keyed by map code. ITrigger carries the fields every kind shares (index, type code, time, timer
 * and game speed), and each subclass adds its own payload. CTriggerDataManager.Get hands out one
 * lazily created instance. Its MemTriggerList holds, for each map, an array with one slot per
 * trigger index.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

public class ITrigger
{
	
	public int MemIdx;
	public int MemType;
	
	public float	MemTime;
	public CTimer	MemTimer;
	public float    MemGameSpeed;
}

public class StartTrigger : ITrigger
{
	
}

public class ZoomTrigger : ITrigger
{
	public int			  MemTarget;
	public float		  MemZoomValue;
	public Vector3		  MemPos;
}
public class AnimationTrigger : ITrigger
{
	public string MemAniName;
}

public class GUITrigger : ITrigger 
{
	public string MemGUIName;
	public bool   MemState;
}

public class ShakeTrigger : ITrigger
{
	public Vector3 MemShakePos;
}

public class FollowTrigger : ITrigger
{
	public int      MemFollowTarget;
	public Vector3  MemAddPos;
	public int      MemMissileNum;
	public int      MemEndTarget;
	public int      MemEndAction;
	public float    MemZoom;
	public GameObject MemTargetObj;
}

public class WaitTrigger : ITrigger
{
	public float MemZoom;
}

public class EndTrigger : ITrigger
{
	
}

public class CTriggerDataManager 
{	
	private static CTriggerDataManager MyInstance;
	
	public Dictionary<uint,ITrigger[]> MemTriggerList = new Dictionary<uint, ITrigger[]>();
	
	public static CTriggerDataManager Get 
	{
		get
		{
			if(MyInstance == null)
			{
				MyInstance = new CTriggerDataManager();
			}
			return MyInstance;
		}
	}
	
	/// <summary>
	/// The layout is a map count, then for each map a code and a trigger count, then for each
	/// trigger an index, a type code and that type's fields. Field order differs between types:
	/// FollowTrigger reads its time near the end, WaitTrigger reads speed before zoom, and
	/// EndTrigger has no speed. Each case must therefore match the writer exactly, or every later
	/// read is shifted.
	/// </summary>
	public void Load(BinaryReader br)
	{
		int MapCount = br.ReadInt32();
		for(int i = 0; i < MapCount; i++ )
		{
			uint MapCode = br.ReadUInt32();
			int TriggerCount = br.ReadInt32();
			// A repeated map code replaces the earlier array. Maps loaded by earlier Load calls
			// stay in the dictionary.
			MemTriggerList[MapCode] = new ITrigger[TriggerCount];
			for(int j = 0; j < TriggerCount; j++ )
			{
				// Idx is used as the array slot, so it must be below TriggerCount or the
				// assignment throws.
				uint Idx = br.ReadUInt32();
				int Type = br.ReadInt32();
				switch(Type)
				{
				case (int)TRIGGERTYPE.TYPE_START:
					MemTriggerList[MapCode][Idx] = new StartTrigger();
					StartTrigger STrigger = MemTriggerList[MapCode][Idx] as StartTrigger;
					STrigger.MemTime = br.ReadSingle();
					STrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_ZOOM:
					MemTriggerList[MapCode][Idx] = new ZoomTrigger();
					ZoomTrigger ZTrigger = MemTriggerList[MapCode][Idx] as ZoomTrigger;
					ZTrigger.MemTime = br.ReadSingle();
					ZTrigger.MemTarget = br.ReadInt32();
					ZTrigger.MemZoomValue = br.ReadSingle();
					Vector3 TempPos = Vector3.zero;
					TempPos.x = br.ReadSingle();
					TempPos.y = br.ReadSingle();
					ZTrigger.MemPos = TempPos;
					ZTrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_ANIMATION:
					MemTriggerList[MapCode][Idx] = new AnimationTrigger();
					AnimationTrigger ATrigger = MemTriggerList[MapCode][Idx] as AnimationTrigger;
					ATrigger.MemTime = br.ReadSingle();
					ATrigger.MemAniName = br.ReadString();
					ATrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_GUI:
					MemTriggerList[MapCode][Idx] = new GUITrigger ();
					GUITrigger GTrigger = MemTriggerList[MapCode][Idx] as GUITrigger;
					GTrigger.MemTime = br.ReadSingle();
					GTrigger.MemGUIName = br.ReadString();
					GTrigger.MemState = br.ReadBoolean();
					GTrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_SHAKE:
					MemTriggerList[MapCode][Idx] = new ShakeTrigger ();
					ShakeTrigger SkTrigger = MemTriggerList[MapCode][Idx] as ShakeTrigger;
					SkTrigger.MemTime = br.ReadSingle();
					SkTrigger.MemShakePos.x = br.ReadSingle();
					SkTrigger.MemShakePos.y = br.ReadSingle();
					SkTrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_FOLLOW:
					MemTriggerList[MapCode][Idx] = new FollowTrigger ();
					FollowTrigger FTrigger = MemTriggerList[MapCode][Idx] as FollowTrigger;
					FTrigger.MemFollowTarget = br.ReadInt32();
					FTrigger.MemAddPos.x = br.ReadSingle();
					FTrigger.MemAddPos.y = br.ReadSingle();
					FTrigger.MemMissileNum = br.ReadInt32();
					FTrigger.MemEndTarget = br.ReadInt32();
					FTrigger.MemEndAction = br.ReadInt32();
					FTrigger.MemZoom = br.ReadSingle();
					FTrigger.MemTime = br.ReadSingle();
					FTrigger.MemGameSpeed = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_WAIT:
					MemTriggerList[MapCode][Idx] = new WaitTrigger ();
					WaitTrigger WTrigger = MemTriggerList[MapCode][Idx] as WaitTrigger;
					WTrigger.MemTime = br.ReadSingle();
					WTrigger.MemGameSpeed = br.ReadSingle();
					WTrigger.MemZoom = br.ReadSingle();
					break;
				case (int)TRIGGERTYPE.TYPE_END:
					MemTriggerList[MapCode][Idx] = new EndTrigger ();
					EndTrigger ETrigger = MemTriggerList[MapCode][Idx] as EndTrigger;
					ETrigger.MemTime = br.ReadSingle();
					break;
				}
				// A type code with no case leaves the slot null, so this line throws
				// NullReferenceException for that trigger.
				MemTriggerList[MapCode][Idx].MemType = Type;
			}
			
		}
		
	}
}
