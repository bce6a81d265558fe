/*
 * Holds effect tables read from binary files and answers lookups by numeric code through a lazily
 * created single instance. Load fills the effect and missile tables from one reader,
 * LoadCharEfcData fills per-character lists of effect names, and LoadEffectPosData fills position,
 * rotation and scale pairs. Each loader clears its own tables first, so calling it again replaces
 * the earlier data. Every loader must consume fields in exactly the file's order, because any
 * mismatch shifts every later read. GetCharEffectData and GetEffecPos return the stored objects or
 * null.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Common;

/// <summary>
/// 스킬 에프렉트의 데이터를 컨트롤 해주는 클래스
/// </summary>
public class CEffectDataManager
{
    /// <summary>
    /// One row of the effect table, keyed by code in MemEffectData. Load stores the four file names
    /// lower-cased and the dummy name as read.
    /// </summary>
    public class EffectData
    {
        /// <summary>
        /// 이펙트 파일리 던전에서 사용한파일
        /// </summary>
        public string MemName;
        /// <summary>
        /// 이펙트 파일명 적용
        /// </summary>
        public string MemEnemyName;
        /// <summary>
        /// 이펙트 파일이름 공성사용할파일
        /// </summary>
        public string MemWarfare;
        /// <summary>
        /// 이펙트파일명 공성에 사용됨다
        /// </summary>
        public string MemWarfareEnemy;
        /// <summary>
        /// 이펙트 장착 더미이름   
        /// </summary>
        public string MemDummyName;
        /// <summary>
        /// 이펙트 부착
        /// </summary>
        public int MemAttach;
        /// <summary>
        /// 지속시간
        /// </summary>
        public float MemEndTime;
    }

    /// <summary>
    /// One row of the missile table. MemPos and MemEndPos are Vector3 fields, which lets Load
    /// assign their x, y and z in place.
    /// </summary>
    public class MissileData
    {
        /// <summary>
        /// 에펙트 파일명
        /// </summary>
        public string MemName;
        /// <summary>
        /// 이펙트 생성 이름 
        /// </summary>
        public string MemDummyName;
        /// <summary>
        /// 이펙트 타입
        /// </summary>
        public int MemType;
        /// <summary>
        /// 이펙트 출발위치 벡터
        /// </summary>
        public Vector3 MemPos;
        /// <summary>
        /// 도착위치 이동 더미
        /// </summary>
        public string MemEndDummyName;
        /// <summary>
        /// 이펙트 도착위치의 벡터
        /// </summary>
        public Vector3 MemEndPos;
        /// <summary>
        /// 애니매이션의 시간 
        /// </summary>
        public float MemTime;
        /// <summary>
        /// 공성전에서 사용하는 애니매이션의 시간
        /// </summary>
        public float MemWarfareTime;
        /// <summary>
        /// 이펙트 도달시점에 나오는 이펙트 
        /// </summary>
        public uint MemHitEffect;
        /// <summary>
        /// 이펙트 스케일
        /// </summary>
        public float MemScale = 1.0f;
    }

    /// <summary> 
    /// 스킬 에펙트 데이터 
    /// </summary>
    public Dictionary<uint, EffectData> MemEffectData = new Dictionary<uint, EffectData>();
    /// <summary>
    /// 이펙트 미사일 데이터
    /// </summary>
    public Dictionary<uint, MissileData> MemEfcMissileData = new Dictionary<uint, MissileData>();
    /// <summary>
    /// 캐릭터 이펙트 데이터
    /// </summary>
    public Dictionary<uint, CCharEffectData> MemCharEffectData = new Dictionary<uint, CCharEffectData>();
    /// <summary>
    /// 이펙트 위치 데이터
    /// </summary>
    public Dictionary<uint, CEffectPosData> MemEffectPosData = new Dictionary<uint, CEffectPosData>();

    /// <summary>
    ///  인스턴스
    /// </summary>
    private static CEffectDataManager MyInstance;

    /// <summary>
    /// Two-entry arrays for each kind of value. Vector3 is a struct, so the elements start at zero
    /// and can be written one component at a time.
    /// </summary>
    public class CEffectPosData
    {
        public Vector3[] Pos = new Vector3[2];
        public Vector3[] Rot = new Vector3[2];
        public Vector3[] Scale = new Vector3[2];
        public Vector3[] WarfarePos = new Vector3[2];
        public Vector3[] WarfareRot = new Vector3[2];
        public Vector3[] WarfareScale = new Vector3[2];
    }

    public class CCharEffectData
    {
        public List<string> EffectName = new List<string>();
    }

    /// <summary>
    /// Creates the instance on first use and returns the same one afterwards.
    /// </summary>
    public static CEffectDataManager GetInstance
    {
        get
        {
            if (MyInstance == null)
            {
                MyInstance = new CEffectDataManager();
            }

            return MyInstance;
        }
    }

    /// <summary>
    /// Effect.bytes를 읽는 함수
    /// </summary>
    public void Load(BinaryReader br)
    {
        // Only the effect and missile tables are cleared; the character and position tables keep
        // their contents.
        MemEffectData.Clear();
        MemEfcMissileData.Clear();

        // A null reader leaves both tables empty and logs a message.
        if (br == null)
        {
            Debug.Log("Not Found 'Effect.bytes'");
            return;
        }

        // The version is read only to advance the stream and is not checked.
        int ver = br.ReadInt32();
        int Count = br.ReadInt32();

        for (int i = 0; i < Count; i++)
        {
            EffectData effectData = new EffectData();
            uint code = br.ReadUInt32();
            effectData.MemName = br.ReadString().ToLower();
            effectData.MemEnemyName = br.ReadString().ToLower();
            effectData.MemWarfare = br.ReadString().ToLower();
            effectData.MemWarfareEnemy = br.ReadString().ToLower();
            effectData.MemDummyName = br.ReadString();
            effectData.MemAttach = br.ReadInt32();
            // The end time is stored in the file as an integer and widened to float; for example,
            // 2 becomes 2.0f.
            effectData.MemEndTime = br.ReadInt32();

            // The indexer overwrites, so when a code repeats, the last record is kept.
            MemEffectData[code] = effectData;
        }

        // Missile records follow directly after the effect records, with their own count.
        int missileCount = br.ReadInt32();
        for (int i = 0; i < missileCount; i++)
        {
            MissileData missile = new MissileData();
            uint code = br.ReadUInt32();
            missile.MemName = br.ReadString().ToLower();
            missile.MemType = br.ReadInt32();
            missile.MemDummyName = br.ReadString();
            missile.MemPos.x = br.ReadSingle(); missile.MemPos.y = br.ReadSingle(); missile.MemPos.z = br.ReadSingle();
            missile.MemEndDummyName = br.ReadString();
            missile.MemEndPos.x = br.ReadSingle(); missile.MemEndPos.y = br.ReadSingle(); missile.MemEndPos.z = br.ReadSingle();
            missile.MemTime = br.ReadSingle();
            missile.MemWarfareTime = br.ReadSingle();
            missile.MemHitEffect = br.ReadUInt32();
            // Read from the file, so the 1.0f default only applies to MissileData objects that are
            // not filled here.
            missile.MemScale = br.ReadSingle();
            MemEfcMissileData[code] = missile;
        }   

    }

    public void LoadCharEfcData(BinaryReader br)
    {
        MemCharEffectData.Clear();
        if (br == null)
        {
            Debug.Log("Not Found 'Effect.bytes'");
            return;
        }

        int ver = br.ReadInt32();
        int Count = br.ReadInt32();
        for (int i = 0; i < Count; i++)
        {
            CCharEffectData effectData = new CCharEffectData();
            uint code = br.ReadUInt32();
            int Leng = br.ReadInt32();
            for (int q = 0; q < Leng; ++q )
            {
                // All names of a record are read before the duplicate check, which keeps the
                // reader aligned with the next record.
                var Value = br.ReadString();
                effectData.EffectName.Add(Value);
            }

            // A repeated code is skipped, so the first record wins, unlike in Load.
            if (MemCharEffectData.ContainsKey(code))
            {
                continue;
            }

            MemCharEffectData.Add(code, effectData);
        }
    }

    public void LoadEffectPosData(BinaryReader br)
    {
        MemEffectPosData.Clear();
        if (br == null)
        {
            Debug.Log("Not Found 'Effectpos.bytes'");
            return;
        }

        int ver = br.ReadInt32();
        int Count = br.ReadInt32();
        for (int i = 0; i < Count; i++)
        {
            CEffectPosData EffectData = new CEffectPosData();
            uint code = br.ReadUInt32();

            // After its code, each record holds 36 floats: the Pos, Rot and Scale pairs, then the
            // Warfare pairs, each stored as x, y, z.
            EffectData.Pos[0].x = br.ReadSingle(); EffectData.Pos[0].y = br.ReadSingle(); EffectData.Pos[0].z = br.ReadSingle();
            EffectData.Pos[1].x = br.ReadSingle(); EffectData.Pos[1].y = br.ReadSingle(); EffectData.Pos[1].z = br.ReadSingle();
            EffectData.Rot[0].x = br.ReadSingle(); EffectData.Rot[0].y = br.ReadSingle(); EffectData.Rot[0].z = br.ReadSingle();
            EffectData.Rot[1].x = br.ReadSingle(); EffectData.Rot[1].y = br.ReadSingle(); EffectData.Rot[1].z = br.ReadSingle();
            EffectData.Scale[0].x = br.ReadSingle(); EffectData.Scale[0].y = br.ReadSingle(); EffectData.Scale[0].z = br.ReadSingle();
            EffectData.Scale[1].x = br.ReadSingle(); EffectData.Scale[1].y = br.ReadSingle(); EffectData.Scale[1].z = br.ReadSingle();

            EffectData.WarfarePos[0].x = br.ReadSingle(); EffectData.WarfarePos[0].y = br.ReadSingle(); EffectData.WarfarePos[0].z = br.ReadSingle();
            EffectData.WarfarePos[1].x = br.ReadSingle(); EffectData.WarfarePos[1].y = br.ReadSingle(); EffectData.WarfarePos[1].z = br.ReadSingle();
            EffectData.WarfareRot[0].x = br.ReadSingle(); EffectData.WarfareRot[0].y = br.ReadSingle(); EffectData.WarfareRot[0].z = br.ReadSingle();
            EffectData.WarfareRot[1].x = br.ReadSingle(); EffectData.WarfareRot[1].y = br.ReadSingle(); EffectData.WarfareRot[1].z = br.ReadSingle();
            EffectData.WarfareScale[0].x = br.ReadSingle(); EffectData.WarfareScale[0].y = br.ReadSingle(); EffectData.WarfareScale[0].z = br.ReadSingle();
            EffectData.WarfareScale[1].x = br.ReadSingle(); EffectData.WarfareScale[1].y = br.ReadSingle(); EffectData.WarfareScale[1].z = br.ReadSingle();

            // Add throws ArgumentException on a repeated code, which stops the load with the
            // remaining records unread.
            MemEffectPosData.Add(code, EffectData);
        }
    }

    public List<string> GetCharEffectData(uint soliderID_)
    {
        if (MemCharEffectData.ContainsKey(soliderID_))
        {
            // The stored list itself is returned, so a caller's changes to it are visible to every
            // later lookup.
            return MemCharEffectData[soliderID_].EffectName;
        }
        else
        {
            // An unknown ID is logged as an error, and null is returned.
            Debug.LogError("CharEffect NotID = " + soliderID_);
        }

        return null;
    }

    public CEffectPosData GetEffecPos(uint effectID_)
    {
        if (MemEffectPosData.ContainsKey(effectID_))
        {
            return MemEffectPosData[effectID_];
        }

        // An unknown ID returns null without logging.
        return null;
    }
}
