/*
 * Shows the player's own final-round pairing and the four help buffs of the big-world PvP final,
 * reading all data from the RetInfo held by the BigWorldPvPFinalLogic controller. OnEnable resets
 * every widget and then calls UpdateView. UpdateView fills names, world names and win/lost markers
 * for sides A and B at selfGroupIndex, then the help count, then each buff row's active buff and
 * its score against a maximum. The stored A and B GUIDs gate the per-side menus and team-info
 * requests. The remaining handlers open or close the match and ask-help panels and send the help
 * request.
 */
using System;
using ProtobufPacket;
using Games;
using Games.Table;
using Games.GlobeDefine;
using Games.LogicObj;

using System.Collections.Generic;
using UnityEngine;

public class BigWorldPvPFinalFightLogic : UIControllerBase<BigWorldPvPFinalFightLogic>
{
    public UILabel m_MemNameLabel_A;
    public UILabel m_MemWorldNameLabel_A;
    public UnityEngine.GameObject m_WinGameObj_A;
    public UnityEngine.GameObject m_LostGameObj_A;
    public UnityEngine.GameObject m_Sele_A;
    public UnityEngine.GameObject m_MenuGameObj_A;

    public UILabel m_MemNameLabel_B;
    public UILabel m_MemWorldNameLabel_B;
    public UnityEngine.GameObject m_WinGameObj_B;
    public UnityEngine.GameObject m_LostGameObj_B;
    public UnityEngine.GameObject m_Sele_B;
    public UnityEngine.GameObject m_MenuGameObj_B;

    public UILabel m_HelpCountInfo;

    public UnityEngine.GameObject[] m_BuffInfoGameObj;
    public UILabel[] m_BuffNameLabel;
    public UISprite[] m_BuffIconSpri;
    public UISprite[] m_ScoreSpri;
    public UILabel[] m_ScoreLabel;

    public UnityEngine.GameObject m_MatchViewGameObj;
    public UnityEngine.GameObject m_AskHelpwGameObj;

    public UIGrid m_UIGird;

    public UIToggle m_ReqGuildHelpToggle;
    public UIToggle m_ReqWorldHelpToggle;

    /// <summary>
    /// UInt64.MaxValue marks a side with no member; CleanUp restores it, and UpdateView replaces it
    /// only for a member that is present.
    /// </summary>
    private UInt64 m_MemAGuid = UInt64.MaxValue;
    private UInt64 m_MemBGuid = UInt64.MaxValue;
    void Awake() {
        SetInstance(this);
    }

    void CleanUp() {
        m_MemNameLabel_A.text = string.Empty;
        m_MemWorldNameLabel_A.text = string.Empty;
        m_WinGameObj_A.SetActive(false);
        m_LostGameObj_A.SetActive(false);
        m_MenuGameObj_A.SetActive(false);
        m_Sele_A.SetActive(false);

        m_MemNameLabel_B.text = string.Empty;
        m_MemWorldNameLabel_B.text = string.Empty;
        m_WinGameObj_B.SetActive(false);
        m_LostGameObj_B.SetActive(false);
        m_MenuGameObj_B.SetActive(false);
        m_Sele_B.SetActive(false);

        m_HelpCountInfo.text = string.Empty;

        // Buff rows are reset to the default names from GlobeVar.BWPvPFinalBuffDefName, which
        // UpdateView keeps for any row without an active buff.
        for (int iloop = 0; iloop < m_BuffInfoGameObj.Length; iloop++)
        {
            m_BuffNameLabel[iloop].text = GetDefBuffName(iloop);
            m_BuffInfoGameObj[iloop].SetActive(true);
        }

        m_MatchViewGameObj.SetActive(false);
        m_AskHelpwGameObj.SetActive(false);

        m_MemAGuid = UInt64.MaxValue;
        m_MemBGuid = UInt64.MaxValue;
    }

    string GetDefBuffName(int nIndex) {
        // An out-of-range index gives an empty name rather than an exception.
        if (nIndex >= 0 && nIndex < GlobeVar.BWPvPFinalBuffDefName.Length) {
            return StrDictionary.GetClientDictionaryString(GlobeVar.BWPvPFinalBuffDefName[nIndex]);
        }
        return string.Empty;
    }

    void OnEnable() {
        CleanUp();

        UpdateView();
    }

    public void UpdateView() {
        // Without the final controller or its RetInfo, the view keeps the blank state that CleanUp
        // left.
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null) {
            GC_BWPVPFINAL_RETGROUPINFO info = UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo;

            int curIndex = info.selfGroupIndex;
            // selfGroupIndex is used only if it lies inside every one of the nine per-group lists;
            // otherwise both sides stay blank.
            if (curIndex >= 0 && curIndex < info.MemAGuid.Count && curIndex < info.MemAName.Count && curIndex < info.MemAWorldName.Count && curIndex < info.MemAIsSameWorld.Count && curIndex < info.MemBGuid.Count && curIndex < info.MemBName.Count && curIndex < info.MemBWorldName.Count && curIndex < info.MemBIsSameWorld.Count && curIndex < info.WinType.Count) {
                if (info.MemAGuid[curIndex] != UInt64.MaxValue) {
                    m_MemNameLabel_A.text = info.MemAName[curIndex];
                    m_MemWorldNameLabel_A.text = info.MemAWorldName[curIndex];
                    m_MemAGuid = info.MemAGuid[curIndex];

                    // The win marker on one side and the lost marker on the other are set
                    // together, and only inside that side's present-member block.
                    if (info.WinType[curIndex] == (int)WinLostType.WinType_MemberA)
                    {
                        m_WinGameObj_A.SetActive(true);
                        m_LostGameObj_B.SetActive(true);
                    }
                }

                if (info.MemBGuid[curIndex] != UInt64.MaxValue) {
                    m_MemNameLabel_B.text = info.MemBName[curIndex];
                    m_MemWorldNameLabel_B.text = info.MemBWorldName[curIndex];
                    m_MemBGuid = info.MemBGuid[curIndex];

                    if (info.WinType[curIndex] == (int)WinLostType.WinType_MemberB)
                    {
                        m_WinGameObj_B.SetActive(true);
                        m_LostGameObj_A.SetActive(true);
                    }
                }
            }

            // The help count line appears only when the message carries the optional helpCounts
            // field.
            if (info.has_helpCounts) {
                m_HelpCountInfo.text = StrDictionary.GetClientDictionaryString("#{6887}",info.helpCounts);
            }

            // The row index doubles as the help type passed to the two lookups, so row order
            // follows the HelpType values. Rows stop at the shortest of the five arrays.
            for (int iloop = 0; iloop < m_BuffInfoGameObj.Length && iloop < m_BuffIconSpri.Length && iloop < m_BuffNameLabel.Length && iloop < m_ScoreLabel.Length && iloop < m_ScoreSpri.Length; iloop++)
            {
                int nBuffID = GetBuffIdByHelpType(iloop);
                int nMaxScore = 0;
                int nNowScore = GetBuffScoreHelpType(iloop);
                if (nBuffID != -1)
                {
                    Tab_Impact impactAttr = TableManager.GetImpactByID(nBuffID, 0);
                    if (null != impactAttr)
                    {
                        m_BuffNameLabel[iloop].text = impactAttr.Name;
                    }
                    Tab_BigWoldPvPFinalHelpBuffInfo buff = TableManager.GetBigWoldPvPFinalHelpBuffInfoByID(nBuffID, 0);
                    if (null != buff) {
                        nMaxScore = buff.MaxHelpScore;
                    }
                }
                else {
                    // With no active buff, the maximum comes from
                    // BigWorldPvPFinalHelpViewBaseLogic.GetLev1BuffScore for the same help type.
                    nMaxScore = BigWorldPvPFinalHelpViewBaseLogic.GetLev1BuffScore(iloop);
                }

                // Shown as now/max, for example 450/600. The fill is set only when the maximum is
                // positive, which avoids division by zero, so a zero maximum leaves the previous
                // fill amount.
                m_ScoreLabel[iloop].text = nNowScore + "/" + nMaxScore;
                if (nMaxScore > 0) {
                    m_ScoreSpri[iloop].fillAmount = (float)nNowScore / (float)nMaxScore;
                }
            }
            m_UIGird.Reposition();

        }
    }

    /// <summary>
    /// Returns the Id of the help-buff table row for this help type whose NeedMinHelpScore is the
    /// highest one not above the current score, or -1. Only the first entry of each table list is
    /// checked. Example: rows needing 100, 300 and 600 with a score of 450 yield the 300 row; a
    /// score of 50 or 0 yields -1.
    /// </summary>
    int GetBuffIdByHelpType(int nHelpType) {
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null && 0 <= nHelpType && nHelpType < (int)HelpType.HelpType_Num) {
            GC_BWPVPFINAL_RETGROUPINFO info = UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo;

            int nScore = 0;
            // Maps help types to score fields: Both to QingLong, Guild to BaiHu, World to ZhuQue,
            // System to XuanWu. A missing field leaves the score at 0.
            switch (nHelpType) {
                case (int)HelpType.HelpType_Both:
                    if (info.has_QingLongScore) {
                        nScore = info.QingLongScore;
                    }
                break;
                case (int)HelpType.HelpType_Guild:
                    if (info.has_BaiHuScore) {
                        nScore = info.BaiHuScore;
                    }
                break;
                case (int)HelpType.HelpType_World:
                    if (info.has_ZhuQueScore) {
                        nScore = info.ZhuQueScore;
                    }
                break;
                case (int)HelpType.HelpType_System:
                    if (info.has_XuanWuScore) {
                        nScore = info.XuanWuScore;
                    }
                break;
            }

            if (nScore > 0) {
                int nIndex = -1;
                int nNeedScore = 0;
                foreach (KeyValuePair<int, System.Collections.Generic.List<Tab_BigWoldPvPFinalHelpBuffInfo>> iter in TableManager.GetBigWoldPvPFinalHelpBuffInfo())
                {
                    // The NeedMinHelpScore > nNeedScore test also skips rows needing 0 or less,
                    // and among equal thresholds keeps the first row met.
                    if (null != iter.Value && null != iter.Value[0] && iter.Value[0].NeedHelpType == nHelpType && iter.Value[0].NeedMinHelpScore <= nScore && iter.Value[0].NeedMinHelpScore > nNeedScore) {
                        nNeedScore = iter.Value[0].NeedMinHelpScore;
                        nIndex = iter.Value[0].Id;
                    }
                }

                return nIndex;
            }
        }
        return -1;
    }

    /// <summary>
    /// Uses the same type-to-field mapping as GetBuffIdByHelpType. Returns the raw score, or 0 when
    /// the type is out of range, the data is absent or the field is unset.
    /// </summary>
    int GetBuffScoreHelpType(int nHelpType) {
        int nScore = 0;
        if (UIControllerBase<BigWorldPvPFinalLogic>.Instance() != null && UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo != null && 0 <= nHelpType && nHelpType < (int)HelpType.HelpType_Num)
        {
            GC_BWPVPFINAL_RETGROUPINFO info = UIControllerBase<BigWorldPvPFinalLogic>.Instance().RetInfo;

            switch (nHelpType)
            {
                case (int)HelpType.HelpType_Both:
                    if (info.has_QingLongScore)
                    {
                        nScore = info.QingLongScore;
                    }
                    break;
                case (int)HelpType.HelpType_Guild:
                    if (info.has_BaiHuScore)
                    {
                        nScore = info.BaiHuScore;
                    }
                    break;
                case (int)HelpType.HelpType_World:
                    if (info.has_ZhuQueScore)
                    {
                        nScore = info.ZhuQueScore;
                    }
                    break;
                case (int)HelpType.HelpType_System:
                    if (info.has_XuanWuScore)
                    {
                        nScore = info.XuanWuScore;
                    }
                    break;
            }
        }

        return nScore;
    }

    /// <summary>
    /// Shows the tip for the active QingLong buff, or for the fixed impact id below when none is
    /// active. The other three buff handlers follow the same pattern with their own ids.
    /// </summary>
    public void ClickQingLongBuff()
    {
        int nImpactID = GetBuffIdByHelpType((int)HelpType.HelpType_Both);
        if (nImpactID == -1) {
            nImpactID = 485000;
        }

        ImpactTipsInfo.ShowTip(nImpactID);
    }

    public void ClickBaiHuBuff()
    {
        int nImpactID = GetBuffIdByHelpType((int)HelpType.HelpType_Guild);
        if (nImpactID == -1)
        {
            nImpactID = 485100;
        }

        ImpactTipsInfo.ShowTip(nImpactID);
    }

    public void ClickZhuQueBuff()
    {
        int nImpactID = GetBuffIdByHelpType((int)HelpType.HelpType_World);
        if (nImpactID == -1)
        {
            nImpactID = 485200;
        }

        ImpactTipsInfo.ShowTip(nImpactID);
    }

    public void ClickXuanWuBuff()
    {
        int nImpactID = GetBuffIdByHelpType((int)HelpType.HelpType_System);
        if (nImpactID == -1)
        {
            nImpactID = 485300;
        }

        ImpactTipsInfo.ShowTip(nImpactID);
    }

    public void ClickAskHelp() {
        m_AskHelpwGameObj.SetActive(true);
    }

    public void ClickMatchInfo()
    {
        m_MatchViewGameObj.SetActive(true);
    }

    public void ClickCancelMatchInfo()
    {
        m_MatchViewGameObj.SetActive(false);
    }

    public void ClickAskHelpOk() {
        // Sends the two toggle states as the request flags and closes the ask-help panel right
        // away, without waiting for a reply.
        CG_BWPVPFINAL_REQHELP_PAK packet = new CG_BWPVPFINAL_REQHELP_PAK();
        packet.data.isReqGuild = m_ReqGuildHelpToggle.value;
        packet.data.isReqWorld = m_ReqWorldHelpToggle.value;
        packet.SendPacket();
        m_AskHelpwGameObj.SetActive(false);
    }

    public void ClickAskHelpCancel()
    {
        m_AskHelpwGameObj.SetActive(false);
    }

    /// <summary>
    /// The menu and selection highlight open only when side A has a member, since the team-info
    /// request needs its GUID.
    /// </summary>
    public void ShowMemMenu_A() {
        if (m_MemAGuid != UInt64.MaxValue) {
            m_MenuGameObj_A.SetActive(true);
            m_Sele_A.SetActive(true);
        }
    }

    public void CancelMemMenu_A() {
        m_MenuGameObj_A.SetActive(false);
        m_Sele_A.SetActive(false);
    }

    public void ClickTeamInfo_A() {
        // Both the GUID and the main player must exist; otherwise the click does nothing and the
        // menu stays open.
        if (m_MemAGuid != UInt64.MaxValue && ObjManager.MainPlayer != null) {
            ObjManager.MainPlayer.ReqOtherSwordTeamInfo(m_MemAGuid);
            m_MenuGameObj_A.SetActive(false);
            m_Sele_A.SetActive(false);
        }
    }

    /// <summary>
    /// Mirrors ShowMemMenu_A for side B.
    /// </summary>
    public void ShowMemMenu_B() {
        if (m_MemBGuid != UInt64.MaxValue) {
            m_MenuGameObj_B.SetActive(true);
            m_Sele_B.SetActive(true);
        }
    }

    public void CancelMemMenu_B() {
        m_MenuGameObj_B.SetActive(false);
        m_Sele_B.SetActive(false);
    }

    /// <summary>
    /// Side-B counterpart of ClickTeamInfo_A.
    /// </summary>
    public void ClickTeamInfo_B() {
        if (m_MemBGuid != UInt64.MaxValue && ObjManager.MainPlayer != null) {
            ObjManager.MainPlayer.ReqOtherSwordTeamInfo(m_MemBGuid);
            m_MenuGameObj_B.SetActive(false);
            m_Sele_B.SetActive(false);
        }
    }

    /// <summary>
    /// A static request on Obj_MainPlayer, so it does not depend on the data shown.
    /// </summary>
    public void ClickGoToBigWorld() {
        Obj_MainPlayer.ReqGoToBigWorldPvPRestScene();
    }
}
