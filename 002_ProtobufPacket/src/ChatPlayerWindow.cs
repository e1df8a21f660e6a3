/*
 * Shows the card of a player picked in a chat list and turns its buttons into requests about him.
 * Show stores his guid, name, profession, sex, level and VIP level, fills the labels and activates
 * the window. Each button handler checks IsValidTarget before acting, and most then call Hide. The
 * two black list handlers do not call Hide, so the window stays open and OnBlackAdded or
 * OnBlackDeleted, when called with the shown guid, swap the add and delete buttons.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Menu of a player clicked in a chat list: his card and the things to do with him (friend,
/// private chat, team, view, black list).
/// </summary>
public class ChatPlayerWindow : MonoBehaviour
{
    public UISprite m_HeadSprite;
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_VipLabel;
    public UILabel m_GuildLabel;
    public UILabel m_ChatTextLabel;
    public GameObject m_JoinTeamBtn;
    public GameObject m_AddBlackBtn;
    public GameObject m_DelBlackBtn;

    /// <summary>
    /// ulong.MaxValue means no player is shown; Hide puts it back, and IsValidTarget then refuses
    /// every action.
    /// </summary>
    private ulong m_PlayerGuid = ulong.MaxValue;
    private string m_PlayerName = string.Empty;
    private int m_Profession = -1;
    private int m_Sex = 0;
    private int m_Level = 0;
    private int m_VipLevel = 0;

    public ulong PlayerGuid
    {
        get { return m_PlayerGuid; }
    }

    /// <summary>
    /// A viplevel of 0 or less leaves the VIP label empty, while 3 gives "VIP3"; a team id below 0
    /// hides the join button.
    /// </summary>
    public void Show(ulong guid, string szName, int nProfession, int nSex, int nTeamId, string chattext, int viplevel, int level, string guildname)
    {
        m_PlayerGuid = guid;
        m_PlayerName = szName;
        m_Profession = nProfession;
        m_Sex = nSex;
        m_Level = level;
        m_VipLevel = viplevel;

        gameObject.SetActive(true);
        m_HeadSprite.spriteName = Games.Chat.ChatTool.GetChatHeadPic(nProfession, nSex);
        m_NameLabel.text = szName;
        m_LevelLabel.text = level.ToString();
        m_VipLabel.text = viplevel > 0 ? string.Format("VIP{0}", viplevel) : string.Empty;
        m_GuildLabel.text = guildname;
        m_ChatTextLabel.text = chattext;
        // A player in a team can be asked to let the main player join.
        m_JoinTeamBtn.SetActive(nTeamId >= 0);
        // This runs after m_PlayerGuid is set, so the buttons reflect the black list state of the
        // new player.
        UpdateBlackBtn();
    }

    public void Hide()
    {
        m_PlayerGuid = ulong.MaxValue;
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Exactly one of the add and delete buttons is active at a time.
    /// </summary>
    void UpdateBlackBtn()
    {
        bool bInBlack = GameManager.PlayerDataPool.BlackList.IsExist(m_PlayerGuid);
        m_AddBlackBtn.SetActive(!bInBlack);
        m_DelBlackBtn.SetActive(bInBlack);
    }

    /// <summary>
    /// Calls for any other guid are ignored, so a change to another player's entry leaves the
    /// buttons as they are.
    /// </summary>
    public void OnBlackAdded(ulong guid)
    {
        if (guid == m_PlayerGuid)
        {
            UpdateBlackBtn();
        }
    }

    public void OnBlackDeleted(ulong guid)
    {
        if (guid == m_PlayerGuid)
        {
            UpdateBlackBtn();
        }
    }

    /// <summary>
    /// Guards every action: there must be a main player and a stored player, and that player must
    /// not be the main player himself.
    /// </summary>
    bool IsValidTarget()
    {
        return null != ObjManager.MainPlayer && m_PlayerGuid != ulong.MaxValue && m_PlayerGuid != ObjManager.MainPlayer.GUID;
    }

    public void OnClickAddFriend()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.PopEditAddFriendMsgLogic(m_PlayerGuid, AddFrienType.RETTYPE_TRYADD);
        }
        Hide();
    }

    /// <summary>
    /// Makes him the receiver of the private channel of the chat window.
    /// </summary>
    public void OnClickTell()
    {
        if (IsValidTarget())
        {
            ChatInfoController.SetTellChatPlayer(m_PlayerGuid, m_PlayerName);
        }
        Hide();
    }

    public void OnClickInviteTeam()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.ReqInviteTeam(m_PlayerGuid, 0);
        }
        Hide();
    }

    public void OnClickJoinTeam()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.ReqJoinTeam(m_PlayerGuid);
        }
        Hide();
    }

    public void OnClickViewInfo()
    {
        if (IsValidTarget())
        {
            CG_ASKOTHEROLE_VIEWINFO_PAK packet = new CG_ASKOTHEROLE_VIEWINFO_PAK();
            packet.data.roleguid = m_PlayerGuid;
            packet.SendPacket();
        }
        Hide();
    }

    /// <summary>
    /// The Relation is built only from the values stored by Show, since the window keeps no other
    /// data about him.
    /// </summary>
    public void OnClickAddBlack()
    {
        if (IsValidTarget())
        {
            Relation relation = new Relation();
            relation.Guid = m_PlayerGuid;
            relation.Name = m_PlayerName;
            relation.Profession = m_Profession;
            relation.Level = m_Level;
            relation.FriendSex = m_Sex;
            relation.VipLevel = m_VipLevel;
            ObjManager.MainPlayer.ReqAddBlack(relation);
        }
    }

    public void OnClickDelBlack()
    {
        if (IsValidTarget())
        {
            ObjManager.MainPlayer.ReqDelBlack(m_PlayerGuid);
        }
    }
}
