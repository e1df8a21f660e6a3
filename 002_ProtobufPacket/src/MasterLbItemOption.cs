/*
 * Handles the option buttons shown for one player entry in the master-and-pupil list.
 * InitOptionPlayerInfo stores the player data and the parent FindMasterAndPupilLogic. Each handler
 * returns without acting until that data is set. The handlers send a view-info packet, a friend
 * request or a team invite for the stored guid, or open the social window on a chat with the
 * player. They can also hand the data back to the parent to show the player's labels or hide the
 * option panel.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Chat;
using Games.Table;

public class MasterLbItemOption : MonoBehaviour
{
    private MasterLbItemData m_PlayerMasterDataInfo = null;
    private FindMasterAndPupilLogic m_FindMasterAndPupilLogicIns = null;

	public void InitOptionPlayerInfo(MasterLbItemData dataInfo, FindMasterAndPupilLogic ins)
    {
        m_PlayerMasterDataInfo = dataInfo;
        m_FindMasterAndPupilLogicIns = ins;
	}

    public void OnClickCheckDetailInfo()
    {
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }
        CG_ASKOTHEROLE_VIEWINFO_PAK ShowInfoData = new CG_ASKOTHEROLE_VIEWINFO_PAK();
        ShowInfoData.data.roleguid = m_PlayerMasterDataInfo.m_PlayerGuid;
        ShowInfoData.SendPacket();
    }

    public void OnClickAddFriend()
    {
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }
        Obj_MainPlayer MainPlayerInfo = ObjManager.MainPlayer;
        if (null == MainPlayerInfo)
        {
            return;
        }

        // A guid equal to ulong.MaxValue is not sent as a friend request.
        if (m_PlayerMasterDataInfo.m_PlayerGuid == ulong.MaxValue)
        {
            return;
        }

        MainPlayerInfo.ReqAddFriend(m_PlayerMasterDataInfo.m_PlayerGuid, AddFrienType.RETTYPE_TRYADD, 0, string.Empty);
    }

    public void OnClickChatPersonal()
    {
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }

        GoToFriendChat();
    }


    private void GoToFriendChat()
    {
        // The window loads asynchronously, so the chat setup happens in OnSocialLoaded once
        // loading reports success.
        UIManager.ShowUI(UIInfo.SocialRoot, OnSocialLoaded, null);
    }

    public void OnSocialLoaded(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        // The data is checked again because this callback runs after the window loads, not inside
        // the click.
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }

        SocialRootController ins = SocialRootController.Instance();
        if (ins != null)
        {
            // The static fields are set before UpdateRelationPanel, which is called last so that
            // the refresh sees the chat relation type and this player's guid, profession and name.
            SocialRootController.m_bOpenChatFromChatInfo = true;
            SocialRootController.Instance().OpenRelation();
            SocialRootController.EnterRelationType =
                SocialRootController.RELATION_ENTER_TYPE.RELATION_LIST_CHATRELATION;
            SocialRootController.RelationToFriend.Guid = m_PlayerMasterDataInfo.m_PlayerGuid;
            SocialRootController.RelationToFriend.Profession = m_PlayerMasterDataInfo.m_PlayerProfession;
            SocialRootController.RelationToFriend.Name = m_PlayerMasterDataInfo.m_PlayerName;
            SocialRootController.Instance().UpdateRelationPanel();
        }
    }

    public void OnClickInviteTeam()
    {
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }

        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        ObjManager.MainPlayer.ReqInviteTeam(m_PlayerMasterDataInfo.m_PlayerGuid, 0);
    }

    public void OnClickShowMasterLbs()
    {
        if (m_PlayerMasterDataInfo == null)
        {
            return;
        }

        if (m_FindMasterAndPupilLogicIns == null)
        {
            return;
        }

        // The parent receives the whole data object, including its label id slots, for the tag
        // panel.
        m_FindMasterAndPupilLogicIns.InitMasterLbTagInfo(m_PlayerMasterDataInfo);
    }

    public void OnClickCancle()
    {
        if (m_FindMasterAndPupilLogicIns == null)
        {
            return;
        }

        m_FindMasterAndPupilLogicIns.SetOptionPanelShow(false);
    }
}
