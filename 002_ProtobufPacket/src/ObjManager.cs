using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// The objects of the current scene, by the server's id: each one is a GameObject carrying its
/// Obj component (named after the id). The main player is the character the server creates as
/// OBJ_MAIN_PLAYER. Also the fake objects (models shown in windows), by name.
/// </summary>
public static partial class ObjManager
{
	private static Dictionary<string, Obj> m_ObjPools = new Dictionary<string, Obj>();
	public static Dictionary<string, Obj> ObjPools
	{
		get { return m_ObjPools; }
	}

	private static Obj_MainPlayer m_MainPlayer = null;
	public static Obj_MainPlayer MainPlayer
	{
		get { return m_MainPlayer; }
	}

	static string PoolKey(int nServerID)
	{
		return nServerID.ToString();
	}

	#region 场景物体

	/// <summary>
	/// Creates a character the server sent: the main player, another player, a zombie player, an
	/// NPC or a fellow. An object already holding the id is replaced. Null for an invalid id.
	/// </summary>
	public static Obj_Char NewCharacterObj(OBJ_TYPE type, Obj_Init_Data initData)
	{
		if (null == initData || initData.m_ServerID < 0)
		{
			return null;
		}
		RemoveObj(initData.m_ServerID);

		GameObject go = new GameObject(PoolKey(initData.m_ServerID));
		Obj_Char objChar = null;
		switch (type)
		{
			case OBJ_TYPE.OBJ_MAIN_PLAYER:
				objChar = go.AddComponent<Obj_MainPlayer>();
				break;
			case OBJ_TYPE.OBJ_PLAYER:
			case OBJ_TYPE.OBJ_ZOMBIE_PLAYER:
				objChar = go.AddComponent<Obj_Player>();
				break;
			case OBJ_TYPE.OBJ_NPC:
				objChar = go.AddComponent<Obj_NPC>();
				break;
			case OBJ_TYPE.OBJ_FELLOW:
				objChar = go.AddComponent<Obj_Char>();
				break;
			default:
				Object.DestroyImmediate(go);
				LogModule.ErrorLog("NewCharacterObj: not a character type " + type);
				return null;
		}
		objChar.ObjType = type;
		if (!objChar.Init(initData))
		{
			Object.DestroyImmediate(go);
			return null;
		}
		m_ObjPools[PoolKey(initData.m_ServerID)] = objChar;
		if (type == OBJ_TYPE.OBJ_MAIN_PLAYER)
		{
			m_MainPlayer = (Obj_MainPlayer)objChar;
		}
		return objChar;
	}

	public static Obj_DropItem NewCreateDropObj(OBJ_TYPE type, Obj_DropItemData data)
	{
		if (null == data || data.m_nObjID < 0 || type != OBJ_TYPE.OBJ_DROP_ITEM)
		{
			return null;
		}
		RemoveObj(data.m_nObjID);
		GameObject go = new GameObject(PoolKey(data.m_nObjID));
		Obj_DropItem drop = go.AddComponent<Obj_DropItem>();
		drop.Init(data);
		m_ObjPools[PoolKey(data.m_nObjID)] = drop;
		return drop;
	}

	public static Obj_Collect CreateCollect(Obj_CollectData data)
	{
		if (null == data || data.m_nObjId < 0)
		{
			return null;
		}
		RemoveObj(data.m_nObjId);
		GameObject go = new GameObject(PoolKey(data.m_nObjId));
		Obj_Collect collect = go.AddComponent<Obj_Collect>();
		collect.Init(data);
		m_ObjPools[PoolKey(data.m_nObjId)] = collect;
		return collect;
	}

	public static bool IsObjExist(int nServerID)
	{
		return null != FindObjInScene(nServerID);
	}

	/// <summary>
	/// The object of an id, null when there is none or its GameObject is gone.
	/// </summary>
	public static Obj FindObjInScene(int nServerID)
	{
		Obj obj;
		if (m_ObjPools.TryGetValue(PoolKey(nServerID), out obj) && null != obj)
		{
			return obj;
		}
		return null;
	}

	public static Obj_Char FindObjCharInScene(int nServerID)
	{
		return FindObjInScene(nServerID) as Obj_Char;
	}

	/// <summary>
	/// Another player (not the main player) in the scene by guid.
	/// </summary>
	public static Obj_Player FindOtherPlayerInScene(ulong guid)
	{
		if (guid == ulong.MaxValue)
		{
			return null;
		}
		foreach (Obj obj in m_ObjPools.Values)
		{
			Obj_Player player = obj as Obj_Player;
			if (null != player && player.ObjType == OBJ_TYPE.OBJ_PLAYER && player.GUID == guid)
			{
				return player;
			}
		}
		return null;
	}

	/// <summary>
	/// Takes an object out of the scene: out of the pool, its GameObject destroyed. The main
	/// player removed leaves no main player.
	/// </summary>
	public static void RemoveObj(int nServerID)
	{
		string key = PoolKey(nServerID);
		Obj obj;
		if (!m_ObjPools.TryGetValue(key, out obj))
		{
			return;
		}
		m_ObjPools.Remove(key);
		if (null == obj)
		{
			return;
		}
		if (obj == m_MainPlayer)
		{
			m_MainPlayer = null;
		}
		obj.OnRemove();
		Object.Destroy(obj.gameObject);
	}

	/// <summary>
	/// Empties the scene (leaving it): every object goes, the main player too.
	/// </summary>
	public static void CleanPools()
	{
		foreach (Obj obj in new List<Obj>(m_ObjPools.Values))
		{
			if (null != obj)
			{
				obj.OnRemove();
				Object.Destroy(obj.gameObject);
			}
		}
		m_ObjPools.Clear();
		m_MainPlayer = null;
	}

	/// <summary>
	/// Puts an object at a place at once, keeping its height; a character stops where it is put.
	/// </summary>
	public static void ForceSetObjPos(int nServerID, float fPosX, float fPosZ)
	{
		Obj obj = FindObjInScene(nServerID);
		if (null == obj)
		{
			return;
		}
		Obj_Char objChar = obj as Obj_Char;
		if (null != objChar)
		{
			objChar.StopMove();
		}
		obj.Position = new Vector3(fPosX, obj.Position.y, fPosZ);
	}

	#endregion

	#region 假人

	private static List<Obj_Fake> m_FakeObjs = new List<Obj_Fake>();

	/// <summary>
	/// A model for a window from a FakeObject row, wearing the parts of avatarInfo, under parent
	/// (none: the scene root) on a layer. bUseAvatarEffect false leaves the weapon and body glow
	/// effects off. onLoadOver is called once the model is there. Null for an unknown row.
	/// </summary>
	public static Obj_Fake CreateFakeObj(int nFakeObjId, AvatarLoadInfo avatarInfo, int nProfession, string szName,
		Transform parent = null, int nLayer = 0, int nSexType = -1, Obj_Fake.OnLoadFakeObjModelOver onLoadOver = null,
		bool bUseAvatarEffect = false)
	{
		GameObject go = new GameObject(szName);
		go.layer = nLayer;
		if (null != parent)
		{
			go.transform.SetParent(parent, false);
		}
		Obj_Fake fakeObj = go.AddComponent<Obj_Fake>();
		if (!fakeObj.Init(nFakeObjId, avatarInfo, nProfession, nSexType))
		{
			Object.DestroyImmediate(go);
			return null;
		}
		if (!bUseAvatarEffect)
		{
			fakeObj.FakeAvatar.WeaponRefineEffect_RHand = -1;
			fakeObj.FakeAvatar.WeaponRefineEffect_LHand = -1;
			fakeObj.FakeAvatar.WeaponPolishEffect_RHand = -1;
			fakeObj.FakeAvatar.WeaponPolishEffect_LHand = -1;
			fakeObj.FakeAvatar.BodyColorEffect = -1;
		}
		m_FakeObjs.Add(fakeObj);
		if (null != onLoadOver)
		{
			onLoadOver();
		}
		return fakeObj;
	}

	/// <summary>
	/// A model wearing what a player wears now.
	/// </summary>
	public static Obj_Fake CreateFakeObj(int nFakeObjId, Obj_Player player, string szName, Transform parent, int nLayer,
		Obj_Fake.OnLoadFakeObjModelOver onLoadOver)
	{
		if (null == player)
		{
			return null;
		}
		AvatarLoadInfo info = new AvatarLoadInfo();
		info.m_BodyId = player.GetPlayerRealAvatarModelId("Body");
		info.m_FaceId = player.GetPlayerRealAvatarModelId("Face");
		info.m_HairId = player.GetPlayerRealAvatarModelId("Hair");
		info.m_WeaponId = player.GetPlayerRealAvatarModelId("Weapon");
		info.m_TalismanId = player.GetPlayerRealAvatarModelId("Talisman");
		info.m_WeaponRefineEffect_RHand = player.GetPlayerRealAvatarModelId("WeaponRefineEffectR");
		info.m_WeaponRefineEffect_LHand = player.GetPlayerRealAvatarModelId("WeaponRefineEffectL");
		info.m_WeaponPolishEffect_RHand = player.GetPlayerRealAvatarModelId("WeaponPolishEffectR");
		info.m_WeaponPolishEffect_LHand = player.GetPlayerRealAvatarModelId("WeaponPolishEffectL");
		info.m_BodyColorEffect = player.GetPlayerRealAvatarModelId("BodyColorEffect");
		return CreateFakeObj(nFakeObjId, info, player.Profession, szName, parent, nLayer, player.SexType, onLoadOver, true);
	}

	/// <summary>
	/// A model that wears nothing (a pet, a weapon, a stone).
	/// </summary>
	public static Obj_Fake CreateFakeObj(int nFakeObjId, string szName, Transform parent, int nLayer,
		Obj_Fake.OnLoadFakeObjModelOver onLoadOver = null)
	{
		return CreateFakeObj(nFakeObjId, null, -1, szName, parent, nLayer, -1, onLoadOver, false);
	}

	/// <summary>
	/// Destroys every fake object of a name.
	/// </summary>
	public static void DestroyFakeObj(string szName)
	{
		for (int i = m_FakeObjs.Count - 1; i >= 0; i--)
		{
			Obj_Fake fakeObj = m_FakeObjs[i];
			if (null == fakeObj)
			{
				m_FakeObjs.RemoveAt(i);
			}
			else if (fakeObj.gameObject.name == szName)
			{
				m_FakeObjs.RemoveAt(i);
				Object.Destroy(fakeObj.gameObject);
			}
		}
	}

	#endregion
}
