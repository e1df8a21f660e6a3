/*
 * Answers a team summon. If the scene id resolves and auto follow is on, agreement is sent at
 * once; otherwise a 10-second OK/Cancel box offers the choice. Replies carry result 0 to agree and
 * 1 to refuse.
 */
using Games.GlobeDefine;
using UnityEngine;

//队长要求你加入他的队伍
public class GC_TEAM_CALLMEMBER_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_TEAM_CALLMEMBER packet)
	{
        Games.LogicObj.Obj_MainPlayer player = ObjManager.MainPlayer;
        if ( null != player )
        {
            // An unknown scene id or a missing main player drops the summon without any reply.
            Games.Table.Tab_SceneClass sceneInfo = Games.Table.TableManager.GetSceneClassByID(packet.sceneID, 0);
            if (sceneInfo != null)
            {
                if (AutoPlayerData.PlayerAutoData.m_AutoFollowTeam == 1)
                {
                    TeamPkgOnAgree();
				}
				else
				{
					// Builds the prompt from the inviter's name. In the box that follows, only OK
					// agrees and both other callbacks refuse.
					string string_ = StrDictionary.GetClientDictionaryString("#{55}", packet.inviterName);
					// 拒绝会返回协议说明原因
					MessageBoxController.OpenOKCancelCountDownBox(string_, string.Empty, TeamPkgOnAgree, TeamPkgOnDefuse, TeamPkgOnDefuse, 10, false, MessageBoxController.PASSWORD.INVALID);
				}
            }
        }
    }

    static void TeamPkgOnAgree()
    {
		CG_TEAM_CALLMEMBER_RESULT_PAK packet = new CG_TEAM_CALLMEMBER_RESULT_PAK();
        packet.data.result = 0;
        packet.SendPacket();
        
        // Agreeing also breaks any collection the main player is doing.
        if (null != ObjManager.MainPlayer)
            ObjManager.MainPlayer.BreakCollect();
    }


    static void TeamPkgOnDefuse()
    {
		CG_TEAM_CALLMEMBER_RESULT_PAK packet = new CG_TEAM_CALLMEMBER_RESULT_PAK();
        packet.data.result = 1;
        packet.SendPacket();
    }
}
