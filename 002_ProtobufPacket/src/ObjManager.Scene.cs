using System.Collections.Generic;
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Snares, and which other players the scene shows under the "players shown" setting.
/// </summary>
public static partial class ObjManager
{
	public static Obj_Snare CreateSnareObj(ObjSnare_Init_Data data)
	{
		if (null == data || data.m_ServerID < 0)
		{
			return null;
		}
		RemoveObj(data.m_ServerID);
		GameObject go = new GameObject(PoolKey(data.m_ServerID));
		Obj_Snare snare = go.AddComponent<Obj_Snare>();
		snare.Init(data);
		m_ObjPools[PoolKey(data.m_ServerID)] = snare;
		return snare;
	}

	/// <summary>
	/// Shows the other players nearest to the main player, as many as the setting allows, and
	/// hides the rest; team members always show.
	/// </summary>
	public static void UpdateHidePlayers()
	{
		List<Obj_Player> others = new List<Obj_Player>();
		foreach (Obj obj in m_ObjPools.Values)
		{
			Obj_Player player = obj as Obj_Player;
			if (null != player && player.ObjType == OBJ_TYPE.OBJ_PLAYER)
			{
				others.Add(player);
			}
		}
		if (null != m_MainPlayer)
		{
			Vector3 center = m_MainPlayer.Position;
			others.Sort((a, b) => Vector3.Distance(a.Position, center).CompareTo(Vector3.Distance(b.Position, center)));
		}
		int nShowCount = PlayerPreferenceData.SystemShowOtherPlayerCount;
		int nShown = 0;
		foreach (Obj_Player player in others)
		{
			bool bTeamMember = null != GameManager.PlayerDataPool && GameManager.PlayerDataPool.IsHaveTeam()
				&& GameManager.PlayerDataPool.IsTeamMem(player.GUID);
			bool bShow = bTeamMember || nShown < nShowCount;
			if (bShow && !bTeamMember)
			{
				nShown++;
			}
			player.SetModelVisible(ModelVisibleFlag.FLAG_PLAYERCOUNT, bShow);
			player.SetHeadinfoVisible(ModelVisibleFlag.FLAG_PLAYERCOUNT, bShow);
		}
	}

	/// <summary>
	/// The team changed: team members always show, so the shown players are worked out again.
	/// </summary>
	public static void UpdateTeamMemberPlayerShow()
	{
		UpdateHidePlayers();
	}
}
