/*
 * Applies server-sent attributes to the main player's selected target, writing only the fields the
 * packet marks as present, then refreshes the target frame. Nothing happens unless both a main
 * player and a selected target exist. Some fields are written only for certain object types.
 */
using Games.GlobeDefine;
using UnityEngine;
using Games.LogicObj;

//下发-选择目标展现属性
public class GC_SYNSELTRAGET_ATTR_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNSELTRAGET_ATTR packet)
	{
        Games.LogicObj.Obj_MainPlayer MainPlayer = ObjManager.MainPlayer;
        if (MainPlayer == null)
            return;
        
        if (MainPlayer.SelectTarget == null)
			return;	

		// 更新信息
		if ( packet.has_CurHp )
		{
			MainPlayer.SelectTarget.HP = packet.CurHp;
		}

		if ( packet.has_MaxHP )
		{
			MainPlayer.SelectTarget.MaxHP = packet.MaxHP;
		}

		// MP is written only for main-player, player and zombie-player targets; other object types
		// keep their MP.
		if ( MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER
			 || MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_PLAYER 
             || MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_ZOMBIE_PLAYER 
		   )
		{
			if (packet.has_CurMp)
			{
				MainPlayer.SelectTarget.MP = packet.CurMp;
			}
			
			if (packet.has_MaxMP)
			{
				MainPlayer.SelectTarget.MaxMP = packet.MaxMP;
			}
		}

		if ( packet.has_CurLev )
		{
			MainPlayer.SelectTarget.Level = packet.CurLev;
		}

		if ( packet.has_Name )
		{
			MainPlayer.SelectTarget.RoleName = packet.Name;
		}

		if ( packet.has_TeamID )
		{
			// The team id goes only to player and main-player targets, not zombie players, and is
			// written through an Obj_Player cast.
			if ( MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_PLAYER 
				 || MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_MAIN_PLAYER 
				)
			{
				Obj_Player tmepObj = MainPlayer.SelectTarget as Obj_Player;
				tmepObj.TeamID = packet.TeamID;
			}
		}
		
		// Belonging team and object ids are stored only on NPC targets, and each one only when
		// present.
		if ( MainPlayer.SelectTarget.ObjType == OBJ_TYPE.OBJ_NPC )
		{
			Obj_NPC tempObj = MainPlayer.SelectTarget as Obj_NPC;
			if ( packet.has_BelongTeamID )
			{
				tempObj.BelongTeamID = packet.BelongTeamID;
			}
			if ( packet.has_BelongObjID )
			{
				tempObj.BelongObjID = packet.BelongObjID;
			}
		}
		if ( TargetFrameController.Instance()!=null )
		{
			TargetFrameController.Instance().UpdateTarget();
			// UpdateTargetImpact receives the whole packet after UpdateTarget has run.
			TargetFrameController.Instance().UpdateTargetImpact(packet);
        }
    }
}
