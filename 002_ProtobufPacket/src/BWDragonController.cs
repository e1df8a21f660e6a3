/*
 * Shows a ranking panel for three dragon kinds (dark, fire, ice) and lets a guild member enter the
 * matching scene. Enabling the panel registers the static instance, asks the server for the dragon
 * list and hides every widget. The reply goes through ReciveRetListPacket, which caches it in
 * s_LastPak and, if the panel is open, calls InitThisUI to show the widgets and fill them through
 * SwitchDragonType. Tab clicks redraw at once from the cached reply and then request a fresh list,
 * so each reply redraws the tab held in m_curDragonType. Entry clicks check the main player, guild
 * membership and the current world before sending the enter packet.
 */
using Games.Item;
using ProtobufPacket;
using System;
using UnityEngine;

public class BWDragonController : MonoBehaviour
{
    private enum BWDragonState
    {
        BW_DRAGONSTATE_NONE,
        BW_DRAGONSTATE_READY,
        BW_DRAGONSTATE_ACTIVE,
        BW_DRAGONSTATE_AWARD
    }

    public enum BWDragonType
    {
        BW_DRAGONTYPE_DARK,
        BW_DRAGONTYPE_FIRE,
        BW_DRAGONTYPE_ICE
    }

    /// <summary>
    /// Tab shown after each list reply, because ReciveRetListPacket passes it back to InitThisUI;
    /// SwitchDragonType overwrites it. Starts on ice.
    /// </summary>
    public BWDragonController.BWDragonType m_curDragonType = BWDragonController.BWDragonType.BW_DRAGONTYPE_ICE;
    public GameObject[] m_EnterBt;
    public UILabel m_StateLabel;
    public GameObject m_DragonIceBt;
    public GameObject m_DragonFireBt;
    public GameObject m_DragonDarkBt;
    public GameObject m_SelfItem;
    public UILabel m_SelfPlace;
    public UILabel m_SelfName;
    public UILabel m_SelfDragonValue;
    public UILabel m_SelfServerName;
    public OtherBWDragonItem[] m_OtherItems;
    public UIScrollView m_ItemScrollView;
    public UIGrid m_ItemGrid;
    /// <summary>
    /// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the panel is
    /// hidden, and list replies are then only cached.
    /// </summary>
    private static BWDragonController m_Instance;
    /// <summary>
    /// Last list reply. It is static, so it outlives the panel and SwitchDragonType can draw old
    /// data before a new reply comes in. It stays null until the first reply.
    /// </summary>
    public static GC_BIGWORLD_RET_DRAGON_LIST s_LastPak = null;

    public static BWDragonController Instance()
    {
        return BWDragonController.m_Instance;
    }

    private void OnEnable()
    {
        BWDragonController.m_Instance = this;
        // The request always carries type 0 whichever tab is shown; rows are filtered by nType
        // later in SwitchDragonType.
        new CG_BIGWORLD_ASK_DRAGON_LIST_PAK
        {
            data = 
            {
                nType = 0
            }
        }.SendPacket();
        // Hides all widgets until a reply arrives; InitThisUI turns them back on.
        this.ClearThisUI();
    }

    private void OnDisable()
    {
        BWDragonController.m_Instance = null;
    }

    private void ClearThisUI()
    {
        for (int i = 0; i < this.m_EnterBt.Length; i++)
        {
            this.m_EnterBt[i].SetActive(false);
        }
        this.m_StateLabel.text = string.Empty;
        this.m_DragonIceBt.SetActive(false);
        this.m_DragonFireBt.SetActive(false);
        this.m_DragonDarkBt.SetActive(false);
        this.m_SelfItem.SetActive(false);
        for (int i = 0; i < this.m_OtherItems.Length; i++)
        {
            // Unity's overloaded == treats destroyed objects as null, so empty or destroyed slots
            // are skipped.
            if (!(this.m_OtherItems[i] == null) && !(this.m_OtherItems[i].gameObject == null))
            {
                this.m_OtherItems[i].gameObject.SetActive(false);
            }
        }
    }

    public void InitThisUI(BWDragonController.BWDragonType eDragonType)
    {
        for (int i = 0; i < this.m_EnterBt.Length; i++)
        {
            this.m_EnterBt[i].SetActive(true);
            UIButton component = this.m_EnterBt[i].GetComponent<UIButton>();
            if (component != null)
            {
                // Enter buttons are always shown but are clickable only while the activity check
                // for this id passes.
                component.isEnabled = CopySceneRootLogic.IsActivityOpenNow(0x7de);
            }
        }
        this.m_StateLabel.text = string.Empty;
        this.m_DragonIceBt.SetActive(true);
        this.m_DragonFireBt.SetActive(true);
        this.m_DragonDarkBt.SetActive(true);
        this.m_SelfItem.SetActive(true);
        for (int i = 0; i < this.m_OtherItems.Length; i++)
        {
            if (!(this.m_OtherItems[i] == null) && !(this.m_OtherItems[i].gameObject == null))
            {
                this.m_OtherItems[i].gameObject.SetActive(true);
            }
        }
        // Fills the self row and the ranking rows for the chosen kind, after the widgets above
        // have been activated.
        this.SwitchDragonType(eDragonType);
    }

    private void SwitchDragonType(BWDragonController.BWDragonType eType)
    {
        switch (eType)
        {
            case BWDragonController.BWDragonType.BW_DRAGONTYPE_DARK:
                this.SetDragonBtChose(this.m_DragonDarkBt, true);
                this.SetDragonBtChose(this.m_DragonFireBt, false);
                this.SetDragonBtChose(this.m_DragonIceBt, false);
                break;
            case BWDragonController.BWDragonType.BW_DRAGONTYPE_FIRE:
                this.SetDragonBtChose(this.m_DragonDarkBt, false);
                this.SetDragonBtChose(this.m_DragonFireBt, true);
                this.SetDragonBtChose(this.m_DragonIceBt, false);
                break;
            case BWDragonController.BWDragonType.BW_DRAGONTYPE_ICE:
                this.SetDragonBtChose(this.m_DragonDarkBt, false);
                this.SetDragonBtChose(this.m_DragonFireBt, false);
                this.SetDragonBtChose(this.m_DragonIceBt, true);
                break;
        }
        this.m_curDragonType = eType;
        // Self fields are blanked first, so a kind with no own row shows empty text, and so does
        // the case with no cached reply yet.
        this.m_SelfPlace.text = string.Empty;
        this.m_SelfName.text = string.Empty;
        this.m_SelfDragonValue.text = string.Empty;
        this.m_SelfServerName.text = string.Empty;
        if (BWDragonController.s_LastPak == null)
        {
            return;
        }
        // Takes the first selfItem whose nType matches and that names a real guild: the guid is
        // not ulong.MaxValue and the name is not empty. nPlace is zero-based, so place 0 shows as
        // 1.
        for (int i = 0; i < BWDragonController.s_LastPak.selfItem.Count; i++)
        {
            ProtobufPacket._BIGWORLD_DRAGON_LIST_ITEM _BIGWORLD_DRAGON_LIST_ITEM = BWDragonController.s_LastPak.selfItem[i];
            if (_BIGWORLD_DRAGON_LIST_ITEM.nType == (int)eType && _BIGWORLD_DRAGON_LIST_ITEM.nGuildGuid != ulong.MaxValue && !string.IsNullOrEmpty(_BIGWORLD_DRAGON_LIST_ITEM.szGuildName))
            {
                this.m_SelfPlace.text = (_BIGWORLD_DRAGON_LIST_ITEM.nPlace + 1).ToString();
                this.m_SelfName.text = _BIGWORLD_DRAGON_LIST_ITEM.szGuildName;
                this.m_SelfDragonValue.text = _BIGWORLD_DRAGON_LIST_ITEM.nDragonValue.ToString();
                this.m_SelfServerName.text = _BIGWORLD_DRAGON_LIST_ITEM.szGuildServerName;
                break;
            }
        }
        // Every ranking slot is cleared before refilling, so slots with no row for this kind stay
        // empty.
        for (int i = 0; i < this.m_OtherItems.Length; i++)
        {
            if (!(this.m_OtherItems[i] == null))
            {
                this.m_OtherItems[i].ClearData();
            }
        }
        for (int i = 0; i < BWDragonController.s_LastPak.finalList.Count; i++)
        {
            ProtobufPacket._BIGWORLD_DRAGON_LIST_ITEM _BIGWORLD_DRAGON_LIST_ITEM = BWDragonController.s_LastPak.finalList[i];
            // nPlace picks the slot directly: a row with nPlace 2 goes into m_OtherItems[2]. Rows
            // with a place below 0, or at or past the slot count, are dropped, and a later row
            // with the same place overwrites an earlier one.
            if (_BIGWORLD_DRAGON_LIST_ITEM.nType == (int)eType && _BIGWORLD_DRAGON_LIST_ITEM.nGuildGuid != ulong.MaxValue && !string.IsNullOrEmpty(_BIGWORLD_DRAGON_LIST_ITEM.szGuildName) && _BIGWORLD_DRAGON_LIST_ITEM.nPlace >= 0 && _BIGWORLD_DRAGON_LIST_ITEM.nPlace < this.m_OtherItems.Length)
            {
                this.m_OtherItems[_BIGWORLD_DRAGON_LIST_ITEM.nPlace].SetData(_BIGWORLD_DRAGON_LIST_ITEM);
            }
        }
        // Scrolls back to the start and lets the grid lay out the refilled items.
        this.m_ItemScrollView.ResetPosition();
        this.m_ItemGrid.repositionNow = true;
    }

    private void SetDragonBtChose(GameObject go, bool bChose)
    {
        if (go == null)
        {
            return;
        }
        // The button needs both a "Normol" and a "Press" child, or the call does nothing. When
        // chosen, Press shows and Normol hides.
        Transform transform = go.transform.Find("Normol");
        Transform transform2 = go.transform.Find("Press");
        if (transform == null || transform2 == null)
        {
            return;
        }
        transform.gameObject.SetActive(!bChose);
        transform2.gameObject.SetActive(bChose);
    }

    /// <summary>
    /// The numeric suffix follows BWDragonType order: 0 is dark, 1 is fire, 2 is ice.
    /// </summary>
    public void OnClickEnterDragonScene0()
    {
        this.ChangeToBWDragonScene(BWDragonController.BWDragonType.BW_DRAGONTYPE_DARK);
    }

    public void OnClickEnterDragonScene1()
    {
        this.ChangeToBWDragonScene(BWDragonController.BWDragonType.BW_DRAGONTYPE_FIRE);
    }

    public void OnClickEnterDragonScene2()
    {
        this.ChangeToBWDragonScene(BWDragonController.BWDragonType.BW_DRAGONTYPE_ICE);
    }

    private void ChangeToBWDragonScene(BWDragonController.BWDragonType dragonType)
    {
        // Without a main player the click does nothing.
        if (null != ObjManager.MainPlayer)
        {
            if (!GameManager.PlayerDataPool.IsHaveGuild())
            {
                Utils.CentreNotice(0x1508, false, new object[0]);
                return;
            }
            // Outside the big world a confirm box opens instead of entering. Its OK moves the
            // player to the big-world main city, and entering then needs another click.
            if (!GameManager.IsInBigWorld)
            {
                MessageBoxController.OpenOKCancelBox(0x1e92, 2, new MessageBoxController.OnOKClick(this.OnClickChangeToBigWorld), null, -1, -1, MessageBoxController.PASSWORD.INVALID);
                return;
            }
            // Both the ranking panel and the copy-scene root close once the enter request is sent.
            new CG_BIGWORLD_DRAGON_ENTER_PAK
            {
                data = 
                {
                    nType = (int)dragonType
                }
            }.SendPacket();
            UIManager.CloseUI(UIInfo.BWDragonRoot);
            UIManager.CloseUI(UIInfo.CopySceneRoot);
        }
    }

    private void OnClickChangeToBigWorld()
    {
        GameManager.ChangeToBigWorldMainCity();
    }

    public void OnClickDragonIce()
    {
        this.SwitchDragonType(BWDragonController.BWDragonType.BW_DRAGONTYPE_ICE);
        // The switch draws from the cached reply at once; the fresh list then redraws the same tab
        // through m_curDragonType.
        new CG_BIGWORLD_ASK_DRAGON_LIST_PAK
        {
            data = 
            {
                nType = 0
            }
        }.SendPacket();
    }

    public void OnClickDragonFire()
    {
        this.SwitchDragonType(BWDragonController.BWDragonType.BW_DRAGONTYPE_FIRE);
        new CG_BIGWORLD_ASK_DRAGON_LIST_PAK
        {
            data = 
            {
                nType = 0
            }
        }.SendPacket();
    }

    public void OnClickDragonDark()
    {
        this.SwitchDragonType(BWDragonController.BWDragonType.BW_DRAGONTYPE_DARK);
        new CG_BIGWORLD_ASK_DRAGON_LIST_PAK
        {
            data = 
            {
                nType = 0
            }
        }.SendPacket();
    }

    public void OnClickCloseBt()
    {
        UIManager.CloseUI(UIInfo.BWDragonRoot);
    }

    public void OnClickHelpTips()
    {
        HelpTipsController.ShowTips(StrDictionary.GetDicByID(0x1edc), string.Empty, null);
    }

    public static void ReciveRetListPacket(GC_BIGWORLD_RET_DRAGON_LIST pak)
    {
        BWDragonController.s_LastPak = pak;
        // With no open panel only the cache is updated.
        if (BWDragonController.Instance() != null)
        {
            BWDragonController.Instance().InitThisUI(BWDragonController.Instance().m_curDragonType);
        }
    }

    /// <summary>
    /// Open only when the feature flag is on, the player has a guild, today's weekday equals the
    /// open day, and the time as hhmm lies in [start, end). For example, with start 2000 and end
    /// 2100, 20:59 (2059) counts and 21:00 (2100) does not.
    /// </summary>
    public static bool IsActivityOpen()
    {
        if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenBWDragon)
        {
            return false;
        }
        if (!GameManager.PlayerDataPool.IsHaveGuild())
        {
            return false;
        }
        DateTime serverDateTime = Utils.GetServerDateTime();
        // The DayOfWeek cast gives 0 for Sunday through 6 for Saturday.
        if ((int)serverDateTime.DayOfWeek == Games.GlobeDefine.GlobeVar._GameConfig.m_nBWDragonOpenDay)
        {
            int num = serverDateTime.Hour * 100 + serverDateTime.Minute;
            if (num >= Games.GlobeDefine.GlobeVar._GameConfig.m_nBWDragonStartTime && num < Games.GlobeDefine.GlobeVar._GameConfig.m_nBWDragonEndTime)
            {
                return true;
            }
        }
        return false;
    }
}
