using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Guild window (UIInfo.GuildRoot). Each tab page tells which list it shows (CurListType) and
/// hangs its refresh on delGuildTabChanged while it is shown, so the guild handlers can refresh
/// the page on screen. The tabs carry the guild reminder dots.
/// </summary>
public class GuildController : UIControllerBase<GuildController>
{
    public enum GUILD_TAB_TYPE
    {
        GUILD_TAB_INFO = 0,         // 公会信息
        GUILD_TAB_MEMBER,           // 成员
        GUILD_TAB_MANAGE,           // 管理
        GUILD_TAB_WAR,              // 公会战
        GUILD_TAB_ATTRADDITION,     // 属性加成
        GUILD_TAB_ACTIVITY,         // 活动
    }

    public delegate void GuildTabChanged();
    public GuildTabChanged delGuildTabChanged = null;

    public TabController m_TabGuildController;
    public GameObject[] m_TiShiObj;     // by GuildTiShiType index

    private GUILD_TAB_TYPE m_CurListType = GUILD_TAB_TYPE.GUILD_TAB_INFO;
    public GUILD_TAB_TYPE CurListType
    {
        get { return m_CurListType; }
        set { m_CurListType = value; }
    }

    void Awake()
    {
        SetInstance(this);
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnEnable()
    {
        UpdateGuildTiShi();
    }

    public void UpdateGuildTiShi()
    {
        for (int i = 0; i < m_TiShiObj.Length; i++)
        {
            m_TiShiObj[i].SetActive(GameManager.PlayerDataPool.IsHaveGuild() && GameManager.PlayerDataPool.GuildInfo.GetTiShi(i));
        }
    }

    public void OnClickClose()
    {
        delGuildTabChanged = null;
        UIManager.CloseUI(UIInfo.GuildRoot);
    }
}
