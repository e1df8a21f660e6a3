/*
 * Drives the overhead display of a player: title, VIP icon and gift, name, samsara wings, PK mark,
 * team icon and guild-stuff-fight icon. Init sets all of these in order, and the public Update
 * methods change single parts later. The parts depend on each other: the team icon's anchors
 * follow whether the VIP sprite is active, and the wings are placed from the name label's width.
 * The name and its colour prefix are stored separately so that either one can be changed without
 * losing the other.
 */
using UnityEngine;
using Games.GlobeDefine;

public class PlayerHeadInfoLogic : MonoBehaviour
{
	public Transform m_Trans = null;
	public UILabel m_TitleLabel = null;
	public UISprite m_SprVip = null;
    public GameObject m_VipGift = null;
	public UILabel m_NameLabel = null;
	public UISprite m_SprSamsaraLeft = null;
	public UISprite m_SprSamsaraRight = null;
	public UISprite m_SprPk = null;

    public UISprite m_TeamPic = null;

    public GameObject m_ObjChatBubble = null;               // 泡泡怪的气泡
    public GameObject m_OriginalHeadInfo = null;            // 对应命魂的信息
    public GameObject m_SamsaraObject = null;
    public GameObject m_SamsaraLWing = null;
    public GameObject m_SamsaraRWing = null;

    public GameObject m_GuildStuffFightIcon = null;

    /// <summary>
    /// These are the wing x positions for an empty name; UpdateSamsara pushes each wing outward by
    /// half of the name label's width.
    /// </summary>
    private const int m_StandardLWingPosx = 170;
    private const int m_StandardRWingPosx = 344;

    /// <summary>
    /// The name is kept without its colour so UpdateRoleNameColor can rebuild the label, and the
    /// colour is kept so ShowRoleName can do the same.
    /// </summary>
    private string m_RoleName = null;
    private string m_RoleNameColor = string.Empty;
	/// <summary>
	/// This is the base scale; UpdateScale multiplies it, so a scale of 2 gives 0.012 on each axis.
	/// </summary>
	private Vector3 m_NormalScale = new Vector3(0.006f, 0.006f, 0.006f);

    /// <summary>
    /// This is stored so that ShowCurTitle can show it in place of the title while in the big
    /// world.
    /// </summary>
    private string m_OriginalWorldName = string.Empty;      // 原始的大世界名称



    /// <summary>
    /// UpdateVipSprite runs before UpdateTeamPic, which reads the VIP sprite's active state to
    /// choose its anchors. UpdateSamsara runs after ShowRoleName and reads the name label's width.
    /// </summary>
    public void Init(string szRoleName, int nCurTitleId, string szCurTitle, int nVipCost, int nPaoShangState, int nSamsara, int viplevel, bool vipgift, int nTeamId, bool bIsTeamLeader, GuildStuffFight_StuffData gsfData)
    {
		UpdateVipInfo(nVipCost);
        ShowRoleName(szRoleName);
        ShowCurTitle(nCurTitleId, szCurTitle);
        UpdateSamsara(nSamsara);
        UpdatePKSprite(false);
        UpdateVipSprite(viplevel, vipgift);
        UpdateTeamPic(nTeamId, bIsTeamLeader);

        GuildStuffFightData.UpdateGuildStuffFightIcon(m_GuildStuffFightIcon, gsfData);
    }

    /// <summary>
    /// 更新Vip信息
    /// </summary>
    /// <param name="nVipCost">Vip的消费数</param>
    private void UpdateVipInfo(int nVipCost)
    {
    }

    /// <summary>
    /// 更新命格信息
    /// </summary>
    /// <param name="nSamsara">命格</param>
    public void UpdateSamsara(int nSamsara)
    {
		m_SamsaraObject.SetActive(nSamsara > 0);
        if( nSamsara > 0 )
        {
            // Integer halving of the name label width: a width of 120 puts the left wing at
            // 170-60=110 and the right wing at 344+60=404, and a width of 121 gives the same
            // positions.
            int left_posx = m_NameLabel.width/2;
            int right_posx = left_posx;

            // 改左右花的位置，适配半角空格
            m_SamsaraLWing.transform.localPosition = new Vector3(m_StandardLWingPosx-left_posx, 0, 0);
            m_SamsaraRWing.transform.localPosition = new Vector3(m_StandardRWingPosx+right_posx, 0, 0);
        }
    }

    /// <summary>
    /// 更新Vip
    /// </summary>
    public void UpdateVipSprite(int viplevel, bool gift)
    {
        
        string s = VipHelper.GetIconString(viplevel);

        // Without a VIP icon the team icon uses the anchor offsets -58/-18, and with one it uses
        // -115/-75, the same pairs UpdateTeamPic picks.
        if(s == string.Empty)
        {
            m_SprVip.gameObject.SetActive(false);

            m_TeamPic.leftAnchor.absolute = -58;
            m_TeamPic.rightAnchor.absolute = -18;

            // Cycling the object makes it go through disable and enable again with its new anchor
            // offsets; an inactive team icon stays hidden.
            if (m_TeamPic.gameObject.activeSelf)
            {
                m_TeamPic.gameObject.SetActive(false);
                m_TeamPic.gameObject.SetActive(true);
            }

            return;
        }

        m_SprVip.gameObject.SetActive(true);
        m_SprVip.spriteName = s;

        m_VipGift.SetActive(gift);

        m_TeamPic.leftAnchor.absolute = -115;
        m_TeamPic.rightAnchor.absolute = -75;

        if (m_TeamPic.gameObject.activeSelf)
        {
            m_TeamPic.gameObject.SetActive(false);
            m_TeamPic.gameObject.SetActive(true);
        }
    }


    /// <summary>
    /// 更新PK列表右侧显示战斗中的红色叹号
    /// </summary>
    /// <param name="bShow">是否展示</param>
    public void UpdatePKSprite(bool bShow)
    {
        m_SprPk.gameObject.SetActive(bShow);
    }

    /// <summary>
    /// 展示角色名
    /// </summary>
    /// <param name="szRoleName">角色名</param>
    public void ShowRoleName(string szRoleName)
    {
        m_RoleName = szRoleName;
        m_NameLabel.text = m_RoleNameColor + szRoleName;
        if(m_SprVip.gameObject.activeSelf)
        {
            m_SprVip.gameObject.SetActive(false);
            m_SprVip.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 展示当前title
    /// </summary>
    /// <param name="nTitleId">titleid</param>
    /// <param name="szCurTitle">title名</param>
    public void ShowCurTitle(int nTitleId, string szCurTitle)
    {
        // In the big world the title label always shows the original world name, whatever title id
        // is given.
        if (GameManager.IsInBigWorld)
        {
            m_TitleLabel.text = m_OriginalWorldName;
            return;
        }

        // A title id of -1 means there is no title, so the label is cleared.
        if (nTitleId == -1)
        {
            m_TitleLabel.text = string.Empty;

            return;
        }

        string strColor = Games.Title.GameTitle.GetTitleColor(nTitleId);
        m_TitleLabel.text = strColor + szCurTitle;
    }

    /// <summary>
    /// 更新颜色
    /// </summary>
    /// <param name="szColor">颜色</param>
    public void UpdateRoleNameColor(string szColor)
    {
        m_RoleNameColor = szColor;
        m_NameLabel.text = szColor + m_RoleName;
    }

    /// <summary>
    /// 展示对应的命魂头顶信息
    /// </summary>
    /// <param name="bShow">是否展示</param>
    public void ShowOriginalHeadInfo(bool bShow)
    {
        if (null != m_OriginalHeadInfo)
        {
            m_OriginalHeadInfo.SetActive(bShow);
        }
    }

    /// <summary>
    /// 更新队伍图标
    /// </summary>
    /// <param name="nTeamId">队伍id,当没有队伍时，teamID为-1</param>
    /// <param name="bTeamLeader">是否队长</param>
    public void UpdateTeamPic(int nTeamId, bool bTeamLeader)
    {
        // Only the no-team case hides the icon; every other id shows it.
        if (nTeamId == -1)
        {
            m_TeamPic.gameObject.SetActive(false);
            return;
        }
        if ( m_SprVip.gameObject.activeSelf)
        {
            // 升级拟合层级原值缺失，修改所有的real-time anchor为 left and right anchor
            m_TeamPic.leftAnchor.absolute = -115;
            m_TeamPic.rightAnchor.absolute = -75;
        }
        else
        {
            m_TeamPic.leftAnchor.absolute = -58;
            m_TeamPic.rightAnchor.absolute = -18;
        }
        m_TeamPic.gameObject.SetActive(true);
        // The sprite depends on two things, whether this player leads and whether the team is the
        // main player's. With no main player the icon is shown but keeps its earlier sprite.
        if (ObjManager.MainPlayer != null)
        {
            if (bTeamLeader)
            {
                //队长
                if (nTeamId == ObjManager.MainPlayer.TeamID)
                {
                    m_TeamPic.spriteName = "renwuduizhang";
                }
                else
                {
                    m_TeamPic.spriteName = "OthDuiZhang";
                }
            }
            else
            {
                if (nTeamId == ObjManager.MainPlayer.TeamID)
                {
                    m_TeamPic.spriteName = "duiyou";
                }
                else
                {
                    m_TeamPic.spriteName = "OthDuiYou";
                }
            }
        }

    }

    public void UpdateDepth(int depth)
    {
        // The labels, VIP sprite and PK sprite are placed one depth above the samsara sprites.
        m_TitleLabel.depth = depth + 1;
        m_SprVip.depth = depth + 1;
        m_NameLabel.depth = depth + 1;
        m_SprPk.depth = depth + 1;
        m_SprSamsaraLeft.depth = depth;
        m_SprSamsaraRight.depth = depth;
    }

    public void UpdateScale(float scale)
    {
        m_Trans.localScale = m_NormalScale * scale;
        //重算spritebatch,模型始终在最下方
        if (m_SprPk.gameObject.activeSelf)
        {
            m_SprPk.enabled = false;
            m_SprPk.enabled = true;
        }
    }

    public void UpdateOriginalWorldName(string szOriginalWorldName)
    {
        m_OriginalWorldName = szOriginalWorldName;

        // Outside the big world the name is only stored, and ShowCurTitle uses it later.
        if (GameManager.IsInBigWorld)
        {
            m_TitleLabel.text = szOriginalWorldName;
        }
    }

    public void UpdateGuildStuffFightData(GuildStuffFight_StuffData gsfData)
    {
        GuildStuffFightData.UpdateGuildStuffFightIcon(m_GuildStuffFightIcon, gsfData);
    }
}
