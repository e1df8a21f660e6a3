/*
 * Builds a new Relation record describing the local player's personal space from the server packet
 * and replaces the record held in the player data pool. If the relation UI has a self
 * personal-space panel, that panel is re-initialised with the same record. A null packet is
 * ignored and the stored record is kept.
 */
using System;
using Games.GlobeDefine;
using UnityEngine;

//下发玩家个人空间信息
public class GC_SYNC_PLAYER_PERSONALSPACEINFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_PLAYER_PERSONALSPACEINFO packet)
	{
		if (null == packet)
		{
			return;
		}
		
		// A fresh object is filled rather than the pooled one being edited. After the swap, the
		// pool and the panel hold the same instance, and fields the packet lacks start at their
		// defaults.
		Relation selfRelationData = new Relation();
        selfRelationData.Guid					= packet.guid;
        selfRelationData.Level					= packet.Level;
        selfRelationData.Name					= packet.Name;
        selfRelationData.Profession				= packet.Prof;
        selfRelationData.CombatNum				= packet.Combat;
        selfRelationData.State					= packet.State;
        selfRelationData.TimeInfo				= packet.TimeInfo;
		selfRelationData.RelationPoint			= (uint)packet.RelationPoint;
		selfRelationData.PernalSign				= packet.TextSign;
        selfRelationData.PersonalLHPUrl			= packet.LittleHeadPicName;
		selfRelationData.MediumPersonalHPUrl	= packet.MediumHeadPicName;
		selfRelationData.LargePersonalHPUrl		= packet.LargeHeadPicName;
        selfRelationData.VoiceSignUrl			= packet.VoiceSignName;
		selfRelationData.FriendBirthday			= packet.Birthday;
		selfRelationData.FriendSex				= packet.Sex;
		selfRelationData.FriendLocation			= packet.PersonalLocation;
		selfRelationData.VipLevel				= packet.Viplevel;

		//人形信息
		selfRelationData.m_AvatarInfo.BodyId				= packet.BodyId;
		selfRelationData.m_AvatarInfo.FaceId				= packet.FaceId;
		selfRelationData.m_AvatarInfo.WeaponId				= packet.WeaponId;
		selfRelationData.m_AvatarInfo.TalismanId			= packet.TalismanId;
		selfRelationData.m_AvatarInfo.PlayerSex				= packet.PlayerSex;
		selfRelationData.m_AvatarInfo.WeaponRefineVisual	= packet.WeaponRefineVisual;
		selfRelationData.m_AvatarInfo.HairId				= packet.HairId;
		
		GameManager.PlayerDataPool.SelfRelationData = selfRelationData;
		// Both the controller and its self panel are checked, because the panel field can be null
		// while the controller exists.
		if (null != RelationController.Instance() && null != RelationController.Instance().m_SelfPersonalSpace)
		{
			RelationController.Instance().m_SelfPersonalSpace.Init(selfRelationData, true);
		}

	}
}
