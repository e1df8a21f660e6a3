/*
 * Renders one row of a final-stage bracket: a numbered group pairing member A against member B,
 * read from the group-info packet held by the BigWorldPvPFinalLogic controller at the index given
 * to InitInfo. InitInfo has to run before the object is enabled, because OnEnable clears every
 * widget through CleanUp and then fills names, server names, help buttons and win or loss marks
 * from that packet. UpdateBtState runs on enable and again on every FixedUpdate, enabling or
 * greying the help and view buttons from the controller's IsFight flag. The click handlers re-read
 * a member's guid and name through the Get helpers and act only when that slot holds a member.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Table;
using ProtobufPacket;

public class BigWorldPvPFinalGroupItem : MonoBehaviour {

    //组顺序号
    public UILabel m_IndexLabel;

    //成员A姓名
    public UILabel m_MemNameLabel_A;
    //成员A服务器名
    public UILabel m_MemWorldNameLabel_A;
    //乐固相助按钮
    public UIButton m_LGHelpBt_A;
    //元宝援手按钮
    public UIButton m_YBHelpBt_A;
    //成员A获胜标识
    public GameObject m_WinGameObj_A;
    //成员A群战菜单
    public GameObject m_MenuGameObj_A;
    //成员A失败标识
    public GameObject m_LostGameObj_A;
    //成员A选中标识
    public GameObject m_Sele_A;

    //成员B姓名
    public UILabel m_MemNameLabel_B;
    //成员B服务器名
    public UILabel m_MemWorldNameLabel_B;
    //乐固相助按钮
    public UIButton m_LGHelpBt_B;
    //元宝援手按钮
    public UIButton m_YBHelpBt_B;
    //成员B获胜标识
    public GameObject m_WinGameObj_B;
    //成员B群战菜单
    public GameObject m_MenuGameObj_B;
    //成员B失败标识
    public GameObject m_LostGameObj_B;
    //成员B选中标识
    public GameObject m_Sele_B;

    //观察按钮
    public UIButton m_ViewBt;

    //VS图片
    public GameObject m_VS;

    /// <summary>
    /// Defaults to view mode; only TYPE_VIEW shows the help buttons, accepts help clicks and can
    /// show the view button.
    /// </summary>
    private SHOWTYPE m_ShowType = SHOWTYPE.TYPE_VIEW;
    /// <summary>
    /// -1 means no group is assigned; every lookup checks the index against 0 and the list counts,
    /// so at -1 the row stays blank and the guid getters return ulong.MaxValue.
    /// </summary>
    private int m_nGroupIndex = -1;

    public enum SHOWTYPE
    {
        TYPE_VIEW,      //观察类型
        TYPE_FIGHT,     //争霸类型
    }
	void OnEnable() 
    {
        // Clearing first means a reused or re-enabled row keeps no marks, names or open menus from
        // an earlier group; only what the packet sets below becomes visible.
        CleanUp();
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null)
        {
            GC_BWPVPFINAL_RETGROUPINFO pk = UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo;
            // The index must be in range for all nine parallel lists; if any one is shorter, the
            // whole row is left blank rather than half filled.
            if (pk != null
                && m_nGroupIndex >= 0
                && m_nGroupIndex < pk.MemAGuid.Count
                && m_nGroupIndex < pk.MemAName.Count
                && m_nGroupIndex < pk.MemAWorldName.Count
                && m_nGroupIndex < pk.MemAIsSameWorld.Count
                && m_nGroupIndex < pk.MemBGuid.Count
                && m_nGroupIndex < pk.MemBName.Count
                && m_nGroupIndex < pk.MemBWorldName.Count
                && m_nGroupIndex < pk.MemBIsSameWorld.Count
                && m_nGroupIndex < pk.WinType.Count)
            {
                // The shown number is one-based: index 0 displays "1".
                m_IndexLabel.text = (m_nGroupIndex + 1).ToString();
                // ulong.MaxValue in the guid list marks an empty slot; that side keeps empty
                // labels, no help buttons and no result marks.
                if (pk.MemAGuid[m_nGroupIndex] != ulong.MaxValue)
                {
                    m_MemNameLabel_A.text = pk.MemAName[m_nGroupIndex];
                    m_MemWorldNameLabel_A.text = pk.MemAWorldName[m_nGroupIndex];
                    if (m_ShowType == SHOWTYPE.TYPE_VIEW)
                    {
                        // Help buttons appear only when the member is flagged as being from the
                        // same world.
                        if (pk.MemAIsSameWorld[m_nGroupIndex])
                        {
                            m_LGHelpBt_A.gameObject.gameObject.SetActive(true);
                            m_YBHelpBt_A.gameObject.SetActive(true);
                        }
                    }
                    // WinType 1 shows A's win mark and B's loss mark, 2 the reverse, any other
                    // value neither; because both marks are set inside A's block, they stay hidden
                    // when A's slot is empty.
                    if(pk.WinType[m_nGroupIndex] == 1)
                    {
                        m_WinGameObj_A.SetActive(true);
                        m_LostGameObj_B.SetActive(true);
                    }
                }
                if (pk.MemBGuid[m_nGroupIndex] != ulong.MaxValue)
                {
                    m_MemNameLabel_B.text = pk.MemBName[m_nGroupIndex];
                    m_MemWorldNameLabel_B.text = pk.MemBWorldName[m_nGroupIndex];
                    if (m_ShowType == SHOWTYPE.TYPE_VIEW)
                    {
                        if (pk.MemBIsSameWorld[m_nGroupIndex])
                        {
                            m_LGHelpBt_B.gameObject.SetActive(true);
                            m_YBHelpBt_B.gameObject.SetActive(true);
                        }
                    }
                    if (pk.WinType[m_nGroupIndex] == 2)
                    {
                        m_WinGameObj_B.SetActive(true);
                        m_LostGameObj_A.SetActive(true);
                    }
                }
            }
        }
        // Runs after the marks are set because the view button's enabled state depends on all four
        // result marks being inactive.
        UpdateBtState();
    }

    void FixedUpdate()
    { 
        // Re-evaluated every fixed step so a change in IsFight or in the view config takes effect
        // without re-enabling the row.
        UpdateBtState();
    }

    void UpdateBtState()
    {
        // With no controller instance bState stays false, which enables the help buttons and
        // disables the view button.
        bool bState = false;
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null)
        {
            bState = UIControllerBase<BigWorldPvPFinalLogic>.Instance().IsFight;
        }
        // This only greys the help buttons while IsFight is true; whether they are visible at all
        // was decided in OnEnable.
        m_LGHelpBt_A.isEnabled = !bState;
        m_LGHelpBt_B.isEnabled = !bState;
        m_YBHelpBt_A.isEnabled = !bState;
        m_YBHelpBt_B.isEnabled = !bState;

        if (m_ShowType == SHOWTYPE.TYPE_VIEW)
        {
            // The view button replaces the VS image when the config flag allows viewing or the
            // main player is a GM.
            if (GlobeVar._GameConfig.m_IsOpenBWPvPView
                || (ObjManager.MainPlayer != null && ObjManager.MainPlayer.IsGM))
            {
                m_ViewBt.gameObject.SetActive(true);
                m_VS.SetActive(false);
            }
            else
            {
                m_ViewBt.gameObject.SetActive(false);
                m_VS.SetActive(true);
            }
            // Clickable only when both slots hold members, IsFight is true and no result mark is
            // showing; once WinType 1 turns on A's win mark, for example, the button is disabled.
            if (GetMemAGuid() != ulong.MaxValue
                && GetMemBGuid() != ulong.MaxValue
                && bState
                && !m_WinGameObj_A.activeSelf 
                && !m_WinGameObj_B.activeSelf 
                && !m_LostGameObj_A.activeSelf 
                && !m_LostGameObj_B.activeSelf)
            {
                m_ViewBt.isEnabled = true;
            }
            else
            {
                m_ViewBt.isEnabled = false;
            }
        }
        else
        {
            // Fight mode always hides the view button and shows the VS image.
            m_ViewBt.gameObject.SetActive(false);
            m_VS.SetActive(true);
        }
    }

    /// <summary>
    /// Only stores the values; the row is filled on the next OnEnable, while the getters and
    /// UpdateBtState use the new index right away.
    /// </summary>
    public void InitInfo(SHOWTYPE nShowType, int nIndex)
    {
        m_ShowType = nShowType;
        m_nGroupIndex = nIndex;
    }

    //-----------------公用--------------------------
    void CleanUp()
    {
        // Every widget is reset to blank or hidden, including member menus and selection marks, so
        // an open menu closes whenever the row is re-enabled.
        m_IndexLabel.text = string.Empty;

        m_MemNameLabel_A.text = string.Empty;
        m_MemWorldNameLabel_A.text = string.Empty;
        m_LGHelpBt_A.gameObject.SetActive(false);
        m_YBHelpBt_A.gameObject.SetActive(false);
        m_WinGameObj_A.SetActive(false);
        m_LostGameObj_A.SetActive(false);
        m_MenuGameObj_A.SetActive(false);
        m_Sele_A.SetActive(false);

        m_MemNameLabel_B.text = string.Empty;
        m_MemWorldNameLabel_B.text = string.Empty;
        m_LGHelpBt_B.gameObject.SetActive(false);
        m_YBHelpBt_B.gameObject.SetActive(false);
        m_WinGameObj_B.SetActive(false);
        m_LostGameObj_B.SetActive(false);
        m_MenuGameObj_B.SetActive(false);
        m_Sele_B.SetActive(false);

        m_ViewBt.gameObject.SetActive(false);
    }

    //-----------------A--------------------------
    public void ShowMemMenu_A()
    {
        // The menu and its selection mark open only for a filled slot; an empty slot ignores the
        // click.
        ulong guid = GetMemAGuid();
        if (guid != ulong.MaxValue)
        {
            m_MenuGameObj_A.SetActive(true);
            m_Sele_A.SetActive(true);
        }
    }
    public void CancelMemMenu_A()
    {
        // Closes unconditionally, even if the menu was never opened.
        m_MenuGameObj_A.SetActive(false);
        m_Sele_A.SetActive(false);
    }
    //-----------------A侠客信息
    public void ClickTeamInfo_A()
    {
        ulong guid = GetMemAGuid();
        if (guid != ulong.MaxValue)
        {
            // With no main player nothing is sent and the menu stays open; otherwise the request
            // is sent and the menu closed.
            if (ObjManager.MainPlayer != null)
            {
                ObjManager.MainPlayer.ReqOtherSwordTeamInfo(guid);
                m_MenuGameObj_A.SetActive(false);
                m_Sele_A.SetActive(false);
            }
        }
    }

    //-----------------A乐固相助
    public void ClickLeGuHelp_A()
    {
        ulong guid = GetMemAGuid();
        if (guid != ulong.MaxValue
            && m_ShowType == SHOWTYPE.TYPE_VIEW)
        {
            // Accepted only in view mode; the name comes from GetMemAName and is empty when the
            // index is out of range.
            Obj_MainPlayer.ReqBigWorldPvPHelp_LeiGu(guid, GetMemAName());
        }
    }
    //-----------------A元宝援手
    public void ClickYBHelp_A()
    {
        ulong guid = GetMemAGuid();
        if (guid != ulong.MaxValue
            && m_ShowType == SHOWTYPE.TYPE_VIEW)
        {
            // Asks the server for the member's help info, sets the help view's open type, then
            // opens the popup at once without waiting for the reply.
            new CG_BWPVPFINAL_ASKHELPMEMINFO_PAK(){data = { askguid = guid }}.SendPacket();
            BigWorldPvPFinalHelpViewLogic.SetOpenType(BigWorldPvPFinalHelpViewLogic.OPEN_TYPE.TYPE_FIANLVIEWUI);
            UIManager.ShowUI(UIInfo.BWPvPHelpPopInfo, null, null);
        }
    }

    //-----------------B--------------------------
    public void ShowMemMenu_B()
    {
        // The B-side handlers mirror the A side, reading member B's guid and name instead.
        ulong guid = GetMemBGuid();
        if (guid != ulong.MaxValue)
        {
            m_MenuGameObj_B.SetActive(true);
            m_Sele_B.SetActive(true);
        }
    }
    public void CancelMemMenu_B()
    {
        m_MenuGameObj_B.SetActive(false);
        m_Sele_B.SetActive(false);
    }
    //-----------------B侠客信息
    public void ClickTeamInfo_B()
    {
        ulong guid = GetMemBGuid();
        if (guid != ulong.MaxValue)
        {
            if (ObjManager.MainPlayer != null)
            {
                ObjManager.MainPlayer.ReqOtherSwordTeamInfo(guid);
                m_MenuGameObj_B.SetActive(false);
                m_Sele_B.SetActive(false);
            }
        }
    }

    //-----------------B乐固相助
    public void ClickLeGuHelp_B()
    {
        ulong guid = GetMemBGuid();
        if (guid != ulong.MaxValue
            && m_ShowType == SHOWTYPE.TYPE_VIEW)
        {
            Obj_MainPlayer.ReqBigWorldPvPHelp_LeiGu(guid, GetMemBName());
        }
    }
    //-----------------B元宝援手
    public void ClickYBHelp_B()
    {
        ulong guid = GetMemBGuid();
        if (guid != ulong.MaxValue
            && m_ShowType == SHOWTYPE.TYPE_VIEW)
        {
            new CG_BWPVPFINAL_ASKHELPMEMINFO_PAK(){data = { askguid = guid }}.SendPacket();
            BigWorldPvPFinalHelpViewLogic.SetOpenType(BigWorldPvPFinalHelpViewLogic.OPEN_TYPE.TYPE_FIANLVIEWUI);
            UIManager.ShowUI(UIInfo.BWPvPHelpPopInfo, null, null);
        }
    }

    //-----------------其他-----------------------

    ulong GetMemAGuid()
    {
        // Each getter reads the controller's current packet on every call, so it reflects the
        // latest data; it checks only its own list's count, unlike OnEnable's check over all
        // lists, and returns the same MaxValue sentinel used for empty slots.
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null
            && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null
            && m_nGroupIndex >= 0
            && m_nGroupIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid.Count)
        {
            return UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAGuid[m_nGroupIndex];
        }
        return ulong.MaxValue;
    }

    string GetMemAName()
    {
        // Returns an empty string when there is no controller, no packet or the index is out of
        // range.
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null
             && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null
            && m_nGroupIndex >= 0
            && m_nGroupIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAName.Count)
        {
            return UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemAName[m_nGroupIndex];
        }
        return string.Empty;
    }

    ulong GetMemBGuid()
    {
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null
            && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null
            && m_nGroupIndex >= 0
            && m_nGroupIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemBGuid.Count)
        {
            return UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemBGuid[m_nGroupIndex];
        }
        return ulong.MaxValue;
    }

    string GetMemBName()
    {
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null
           && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null
           && m_nGroupIndex >= 0
           && m_nGroupIndex < UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemBName.Count)
        {
            return UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo.MemBName[m_nGroupIndex];
        }
        return string.Empty;
    }

    //------------------观战-------------------------
    public void ClickViewBt()
    {
        // Both branches open a confirm box with ReqView as the OK callback; only the message id
        // differs, depending on whether the player is already in the big world.
        if (!GameManager.IsInBigWorld)
        {
            MessageBoxController.OpenOKCancelBox(8273, -1,
                new MessageBoxController.OnOKClick(ReqView), null,
                -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
        else
        {
            MessageBoxController.OpenOKCancelBox(8274, -1,
                new MessageBoxController.OnOKClick(ReqView), null,
                -1, -1, MessageBoxController.PASSWORD.INVALID);
        }
    }

    void ReqView()
    {
        // Guids are read when OK is pressed, not when the button was clicked, so a packet that
        // changed in between sends the new pair; an unavailable side sends ulong.MaxValue.
        new CG_BWPVPFINAL_ASKVIEW_PAK(){data = { MemAGuid = GetMemAGuid(), MemBGuid = GetMemBGuid() }}.SendPacket();
    }
}
