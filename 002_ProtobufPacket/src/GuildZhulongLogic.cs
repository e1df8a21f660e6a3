/*
 * Runs the guild dragon ranking window, which is built from the last dragon list packet cached in
 * the static s_LastPak. Opening the window, or clicking a dragon tab, sends a list request when
 * nothing was asked yet, the cached state is 1 or 2, or activity 2008 is open. Otherwise it
 * redraws from the cache. ReciveRetListPacket stores each reply and redraws the live instance with
 * the selected dragon type. The selected type filters the self row and the ranking rows, which are
 * placed into fixed slots by their zero-based place.
 */
using UnityEngine;

public class GuildZhulongLogic : MonoBehaviour
{
    public GameObject m_EnterBt;
    public UILabel m_StateLabel;
    public GameObject m_DragonIceBt;
    public GameObject m_DragonFireBt;
    public GameObject m_DragonDarkBt;
    public GameObject m_SelfItem;
    public UILabel m_SelfPlace;
    public UILabel m_SelfName;
    public UILabel m_SelfCombatValue;
    public UILabel m_SelfDragonValue;
    public GuildZhulongOhterItem[] m_OtherItems;

    /// <summary>
    /// Matched against the packet's nState as integers. Only EDS_NONE is used by name, and the
    /// refresh conditions test the raw values 1 and 2.
    /// </summary>
    private enum EDragonState
    {
        EDS_NONE = 0,
        EDS_READY = 1,
        EDS_ACTIVE = 2,
        EDS_AWARD = 3
    }
    /// <summary>
    /// These values are compared with the packet items' nType through an int cast, so the numbers
    /// must stay in line with those the server sends.
    /// </summary>
    public enum EDragonType
    {
        EDT_DARK = 0,
        EDT_FIRE = 1,
        EDT_ICE = 2
    }
    public EDragonType m_curDragonType = EDragonType.EDT_ICE;

    /// <summary>
    /// Part of every request condition: while false, the condition is true before s_LastPak is
    /// read, so the null cache is never touched.
    /// </summary>
    public static bool s_bIsAsked = false;
    /// <summary>
    /// The last reply received. It is kept static so it outlives the window and can be drawn again
    /// without a new request.
    /// </summary>
    public static ProtobufPacket.GC_GUILD_RET_DRAGON_LIST s_LastPak = null;
    private static GuildZhulongLogic m_Instance;

    public static GuildZhulongLogic Instance()
    {
        return m_Instance;
    }
    /// <summary>
    /// Registers this window as the instance before any reply can arrive, so ReciveRetListPacket
    /// can find it.
    /// </summary>
    private void OnEnable()
    {
        m_Instance = this;
        if (!s_bIsAsked || s_LastPak.nState == 1 || s_LastPak.nState == 2 || CopySceneRootLogic.IsActivityOpenNow(2008) )
        {
            //发包申请列表数据
            CG_GUILD_ASK_DRAGON_LIST_PAK pak = new CG_GUILD_ASK_DRAGON_LIST_PAK();
            pak.data.nType = 0;
            pak.SendPacket();
            // The window is emptied while the request is pending; the reply's InitThisUI call
            // fills it again.
            ClearThisUI();
        }
        else
        {
            // With no request needed, the window redraws from the cache and always opens on the
            // ice tab.
            InitThisUI(EDragonType.EDT_ICE);
        }
        
    }

    /// <summary>
    /// Clearing the instance means replies that arrive while the window is hidden only update the
    /// cache.
    /// </summary>
    private void OnDisable()
    {
        m_Instance = null;
    }

    /// <summary>
    /// Hides the buttons, the self row and every ranking row, skipping null slots.
    /// </summary>
    private void ClearThisUI()
    {
        m_EnterBt.SetActive(false);
        m_StateLabel.text = string.Empty;
        m_DragonIceBt.SetActive(false);
        m_DragonFireBt.SetActive(false);
        m_DragonDarkBt.SetActive(false);
        m_SelfItem.SetActive(false);
        for (int i = 0; i < m_OtherItems.Length; i++)
        {
            if (m_OtherItems[i] == null) { continue; }
            if (m_OtherItems[i].gameObject == null) { continue; }
            m_OtherItems[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows every control and then draws the rows for the given type. It needs s_LastPak to be
    /// set.
    /// </summary>
    public void InitThisUI(EDragonType eDragonType)
    {
        m_EnterBt.SetActive(true);
        UIButton enterBtn = m_EnterBt.GetComponent<UIButton>();
        if (enterBtn != null)
        {
            // The enter button stays visible but can be clicked only while activity 2008 is open.
            enterBtn.isEnabled = CopySceneRootLogic.IsActivityOpenNow(2008) ;
        }

        if (s_LastPak.nState == (int)EDragonState.EDS_NONE)
        {
            m_StateLabel.text = string.Empty;
        }
        else
        {
            m_StateLabel.text = string.Empty;
        }

        m_DragonIceBt.SetActive(true);
        m_DragonFireBt.SetActive(true);
        m_DragonDarkBt.SetActive(true);
        m_SelfItem.SetActive(true);

        for (int i = 0; i < m_OtherItems.Length; i++)
        {
            if (m_OtherItems[i] == null) { continue; }
            if (m_OtherItems[i].gameObject == null) { continue; }
            m_OtherItems[i].gameObject.SetActive(true);
        }
        SwitchDragonType(eDragonType);
    }
    /// <summary>
    /// Highlights the chosen tab, remembers the type for later redraws, and rebuilds the self row
    /// and the ranking rows from the cached packet.
    /// </summary>
    private void SwitchDragonType(EDragonType eType)
    {
        switch (eType)
        {
            case GuildZhulongLogic.EDragonType.EDT_DARK:
                SetDragonBtChose(m_DragonDarkBt, true);
                SetDragonBtChose(m_DragonFireBt, false);
                SetDragonBtChose(m_DragonIceBt, false);
                break;
            case GuildZhulongLogic.EDragonType.EDT_FIRE:
                SetDragonBtChose(m_DragonDarkBt, false);
                SetDragonBtChose(m_DragonFireBt, true);
                SetDragonBtChose(m_DragonIceBt, false);
                break;
            case GuildZhulongLogic.EDragonType.EDT_ICE:
                SetDragonBtChose(m_DragonDarkBt, false);
                SetDragonBtChose(m_DragonFireBt, false);
                SetDragonBtChose(m_DragonIceBt, true);
                break;
        }
        // Stored so a later reply redraws the same tab the player selected.
        this.m_curDragonType = eType;

        m_SelfPlace.text = string.Empty;
        m_SelfName.text = string.Empty;
        m_SelfCombatValue.text = string.Empty;
        m_SelfDragonValue.text = string.Empty;
        // The first self item of this type with a guid other than ulong.MaxValue and a non-empty
        // name fills the self row. If none matches, the row stays blank.
        for (int i = 0; i < s_LastPak.selfItem.Count; i++ )
        {
            ProtobufPacket._GUILD_DRAGON_LIST_ITEM item = s_LastPak.selfItem[i];
            if (item.nType == (int)eType && item.nGuildGuid != ulong.MaxValue && !string.IsNullOrEmpty(item.szGuildName))
            {
                // nPlace is zero-based, so place 0 is shown as "1".
                m_SelfPlace.text = (item.nPlace + 1).ToString();
                m_SelfName.text = item.szGuildName;
                m_SelfCombatValue.text = item.nGuildCombatValue.ToString();
                m_SelfDragonValue.text = item.nGuildDragonValue.ToString();
                break;
            }
        }

        // Every slot is cleared first, so slots with no matching entry show blank instead of stale
        // data from another tab.
        for (int i = 0; i < m_OtherItems.Length; i++ )
        {
            if (m_OtherItems[i] == null) { continue; }
            m_OtherItems[i].ClearData();
        }
        // Each matching entry goes into the slot given by its nPlace. For example, nPlace 2 fills
        // m_OtherItems[2] and shows "3"; a place outside the array is dropped, and two entries
        // with the same place leave the later one.
        for (int i = 0; i < s_LastPak.finalList.Count; i++ )
        {
            ProtobufPacket._GUILD_DRAGON_LIST_ITEM item = s_LastPak.finalList[i];
            if (item.nType == (int)eType && item.nGuildGuid != ulong.MaxValue 
                && !string.IsNullOrEmpty(item.szGuildName)
                && item.nPlace >= 0 && item.nPlace < m_OtherItems.Length)
            {
                m_OtherItems[item.nPlace].SetData(item);
            }
        }

    }

    /// <summary>
    /// Shows the child named "Press" for the chosen button and "Normol" for the rest. A button that
    /// lacks either child is left unchanged.
    /// </summary>
    private void SetDragonBtChose(GameObject go, bool bChose)
    {
        if (go == null) { return; } 
        Transform normol = go.transform.Find("Normol");
        Transform press = go.transform.Find("Press");

        if (normol == null || press == null)
        {
            return;
        }
        normol.gameObject.SetActive(!bChose);
        press.gameObject.SetActive(bChose);
    }

    /// <summary>
    /// Entering needs a main player and a guild (otherwise notice 5384 is shown) and level 35 or
    /// higher (otherwise it returns with no message). It then sends the enter request and closes
    /// both the dragon window and the copy-scene root window.
    /// </summary>
    public void OnClickEnterDragonScene()
    {
        if (null != ObjManager.MainPlayer)
        {
            if (!GameManager.PlayerDataPool.IsHaveGuild())
            {
                Utils.CentreNotice(5384);
                return;
            }
            if (ObjManager.MainPlayer.Level < 35)
            {
                return;
            }
            CG_GUILD_DRAGON_ENTER_PAK pak = new CG_GUILD_DRAGON_ENTER_PAK();
            pak.data.nType = 0;
            pak.SendPacket();

            UIManager.CloseUI(UIInfo.GuildDragon);
            UIManager.CloseUI(UIInfo.CopySceneRoot);
            
        }
    }

    /// <summary>
    /// Redraws the ice tab from the cache right away, then asks for a fresh list under the same
    /// condition used on open.
    /// </summary>
    public void OnClickDragonIce()
    {
        SwitchDragonType(EDragonType.EDT_ICE);
        if (!s_bIsAsked || s_LastPak.nState == 1 || s_LastPak.nState == 2 || CopySceneRootLogic.IsActivityOpenNow(2008))
        {
            //发包申请列表数据
            CG_GUILD_ASK_DRAGON_LIST_PAK pak = new CG_GUILD_ASK_DRAGON_LIST_PAK();
            // The request always carries nType 0 whichever tab is chosen; the tab only filters the
            // cached list on the client.
            pak.data.nType = 0;
            pak.SendPacket();
        }
    }

    public void OnClickDragonFire()
    {
        SwitchDragonType(EDragonType.EDT_FIRE);
        if (!s_bIsAsked || s_LastPak.nState == 1 || s_LastPak.nState == 2 || CopySceneRootLogic.IsActivityOpenNow(2008))
        {
            //发包申请列表数据
            CG_GUILD_ASK_DRAGON_LIST_PAK pak = new CG_GUILD_ASK_DRAGON_LIST_PAK();
            pak.data.nType = 0;
            pak.SendPacket();
        }
    }

    public void OnClickDragonDark()
    {
        SwitchDragonType(EDragonType.EDT_DARK);
        if (!s_bIsAsked || s_LastPak.nState == 1 || s_LastPak.nState == 2 || CopySceneRootLogic.IsActivityOpenNow(2008))
        {
            //发包申请列表数据
            CG_GUILD_ASK_DRAGON_LIST_PAK pak = new CG_GUILD_ASK_DRAGON_LIST_PAK();
            pak.data.nType = 0;
            pak.SendPacket();
        }
    }

    public void OnClickCloseBt()
    {
        UIManager.CloseUI(UIInfo.GuildDragon);
    }

    public void OnClickHelpTips()
    {
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(6474), StrDictionary.GetDicByID(6473));
    }

    /// <summary>
    /// Caches the reply even when the window is closed. If the window is open, it redraws with the
    /// tab the player last selected.
    /// </summary>
    public static void ReciveRetListPacket(ProtobufPacket.GC_GUILD_RET_DRAGON_LIST pak)
    {
        s_LastPak = pak;
        if (Instance() != null)
        {
            Instance().InitThisUI(Instance().m_curDragonType);
        }
    }
}
