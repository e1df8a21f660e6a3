/*
 * A row is built from a template under a grid by CreateItem, then filled by one of the two
 * InitPlayerListItemInfo overloads, which store the guid and show one of the two buttons. The
 * click handlers read that stored guid, either to invite through the main player or to send a
 * CG_REQ_TEAM_JOIN_PAK join request. Until an Init call stores a guid, m_Guid holds ulong.MaxValue
 * and both clicks do nothing.
 */
using UnityEngine;

/// <summary>
/// One row of the team window's nearby list: either a nearby player (the button invites them into
/// the team) or a nearby team (the button asks to join it; the row shows its leader).
/// </summary>
public class PlayerListItemLogic : MonoBehaviour
{
    public UILabel m_NameLabel;
    public UILabel m_LevelLabel;
    public UILabel m_CombatLabel;
    public UILabel m_TeamCountLabel;
    public UISprite m_ProfessionIcon;
    public GameObject m_InviteBtn;
    public GameObject m_JoinBtn;

    /// <summary>
    /// ulong.MaxValue means no row data yet; both click handlers check for it.
    /// </summary>
    private ulong m_Guid = ulong.MaxValue;

    public static PlayerListItemLogic CreateItem(GameObject grid, GameObject resItem)
    {
        if (null == grid || null == resItem)
        {
            return null;
        }
        // The child is named after the grid's current child count, so the first row is "0", the
        // next "1", and so on in creation order.
        GameObject obj = AssetManager.InstantiateObjToParent(resItem, grid.transform, grid.transform.childCount.ToString());
        if (null == obj)
        {
            return null;
        }
        obj.SetActive(true);
        return obj.GetComponent<PlayerListItemLogic>();
    }

    /// <summary>
    /// Shared by both row kinds; the labels other than m_ProfessionIcon are used without a null
    /// check.
    /// </summary>
    void SetCommon(ulong guid, string szName, int nLevel, int nProfession, int nCom)
    {
        m_Guid = guid;
        m_NameLabel.text = szName;
        m_LevelLabel.text = Utils.GetLevelName(nLevel);
        m_CombatLabel.text = nCom.ToString();
        if (null != m_ProfessionIcon)
        {
            m_ProfessionIcon.spriteName = Utils.GetProfessionIconName(nProfession);
        }
    }

    public void InitPlayerListItemInfo(NearByPlayer player)
    {
        if (null == player)
        {
            return;
        }
        SetCommon(player.Guid, player.Name, player.Level, player.Profession, player.Com);
        if (null != m_TeamCountLabel)
        {
            // Cleared so that a row filled first as a team and then as a player shows no team
            // count.
            m_TeamCountLabel.text = string.Empty;
        }
        m_InviteBtn.SetActive(true);
        m_JoinBtn.SetActive(false);
    }

    public void InitPlayerListItemInfo(NearByTeam team)
    {
        if (null == team)
        {
            return;
        }
        SetCommon(team.Guid, team.Name, team.Level, team.Profession, team.Com);
        if (null != m_TeamCountLabel)
        {
            m_TeamCountLabel.text = team.TeamCount.ToString();
        }
        m_InviteBtn.SetActive(false);
        m_JoinBtn.SetActive(true);
    }

    public void OnClickInvite()
    {
        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        // Also skips the main player's own row, whose guid equals mainPlayer.GUID.
        if (null == mainPlayer || m_Guid == ulong.MaxValue || m_Guid == mainPlayer.GUID)
        {
            return;
        }
        mainPlayer.ReqInviteTeam(m_Guid, 0);
    }

    public void OnClickJoin()
    {
        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (null == mainPlayer || m_Guid == ulong.MaxValue || m_Guid == mainPlayer.GUID)
        {
            return;
        }
        // For a team row the stored guid is team.Guid, which goes out as teamMemberGuid.
        CG_REQ_TEAM_JOIN_PAK pak = new CG_REQ_TEAM_JOIN_PAK();
        pak.data.teamMemberGuid = m_Guid;
        pak.SendPacket();
    }
}
