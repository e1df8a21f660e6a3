/*
 * Drives a Unity panel that compares the main player's psychic refix combat with a target row
 * chosen from the PowerUpTipsPsychic table. OnEnable publishes the component through the static
 * Instance, then runs UpdateTipsPsychic before UpdatePlayerPsychic. That order matters because
 * UpdatePlayerPsychic reuses the row stored in m_CurTabTips to refresh the reach and fail markers.
 * The static IsShowTab and IsReachPower scan the same table without needing an instance. Slot
 * clicks are forwarded to m_PsychicTips.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;

public class PowerUpTips_PsychicLogic : MonoBehaviour
{
    /// <summary>
    /// Set only while the panel is enabled, and cleared in OnDisable, so Instance() returns null
    /// whenever the panel is hidden.
    /// </summary>
    private static PowerUpTips_PsychicLogic m_Instance = null;
    /// <summary>
    /// Table row picked by UpdateTipsPsychic; it stays null when no row matched, and
    /// UpdatePlayerPsychic then skips the reach and fail markers.
    /// </summary>
    private Tab_PowerUpTipsPsychic m_CurTabTips = null;

    public UILabel m_TargetCombatLabel;
    public UILabel m_PlayerCombatLabel;

    public GameObject m_TargetReach;
    public GameObject m_TargetFail;

    public List<PsychicSlot> m_TargetPsychic;
    public List<PsychicSlot> m_PlayerPsychic;

    public PsychicTips m_PsychicTips;
    public static PowerUpTips_PsychicLogic Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
        UpdateTipsPsychic();
        UpdatePlayerPsychic();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateTipsPsychic()
    {
        if (ObjManager.MainPlayer == null)
            return;

        int totalCombat = GameManager.PlayerDataPool.PlayerPsychic.GetPsychicTotalRefixCombat();

        m_CurTabTips = null;
        // Only the first entry of each list is read, in dictionary order. While no row has been
        // picked, rows outside the level or VIP range are skipped. Once a row is picked, the first
        // such row ends the scan. Each in-range row becomes current, and the scan stops as soon as
        // combat also fits. Example: rows A (combat 0-1000) and B (1001-2000) both match level and
        // VIP, and the player has 1500. A is picked first, its combat misses, so B replaces it and
        // ends the scan.
        foreach (KeyValuePair<int, List<Tab_PowerUpTipsPsychic>> itr in TableManager.GetPowerUpTipsPsychic())
        {
            if (itr.Value == null || itr.Value.Count <= 0)
                continue;

            Tab_PowerUpTipsPsychic tips = itr.Value[0] as Tab_PowerUpTipsPsychic;
            if (tips == null)
                continue;

            if (ObjManager.MainPlayer.Level < tips.MinLevel
                || ObjManager.MainPlayer.Level > tips.MaxLevel)
            {
                if (m_CurTabTips != null)
                    break;
                else
                    continue;
            }

            if (ObjManager.MainPlayer.VipLevel < tips.MinVip
                || ObjManager.MainPlayer.VipLevel > tips.MaxVip)
            {
                if (m_CurTabTips != null)
                    break;
                else
                    continue;
            }

            m_CurTabTips = tips;

            if (totalCombat < tips.MinCombatValue
              || totalCombat > tips.MaxCombatValue)
                continue;

            break;
        }

        if (m_CurTabTips == null)
            return;

        // The target label, reach marker and fail marker are set before the profession lookup, so
        // they update even when the slots below do not.
        m_TargetCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", m_CurTabTips.TargetCombatValue);
        m_TargetReach.SetActive(totalCombat >= m_CurTabTips.TargetCombatValue);
        m_TargetFail.SetActive(totalCombat < m_CurTabTips.TargetCombatValue);

        // A result of -1 means no display row exists for this profession; the target slots then
        // keep whatever they showed before.
        int displayId = m_CurTabTips.GetDisplaybyIndex(ObjManager.MainPlayer.Profession);
        if (displayId == -1)
            return;

        Tab_PowerUpTipsPsychicDisplay tipsDisplay = TableManager.GetPowerUpTipsPsychicDisplayByID(displayId, 0);
        if (tipsDisplay == null)
            return;
        // The loop is bounded by both the table's slot count and the UI slot count, so extra UI
        // slots are left untouched.
        for (int i = 0; i < tipsDisplay.getSlotDataIdCount() && i < m_TargetPsychic.Count; ++i)
        {
            if (tipsDisplay.GetSlotDataIdbyIndex(i) != -1)
            {
                m_TargetPsychic[i].InitStaticPsychicSlot(i, tipsDisplay.GetSlotDataIdbyIndex(i));
            }
            else
            {
                // A slot id of -1 is drawn as an empty, locked slot that still shows its stage
                // icon.
                m_TargetPsychic[i].SetEmpty();
                m_TargetPsychic[i].InitStageIcon(i);
                m_TargetPsychic[i].SetLock(true);
            }
        }

        for (int i = 0; i < m_PlayerPsychic.Count; ++i)
        {
            m_PlayerPsychic[i].Init(i);
        }
    }

    /// <summary>
    /// Can be called on its own to refresh after psychic data changes; it does not re-pick the
    /// target row.
    /// </summary>
    public void UpdatePlayerPsychic()
    {
        if (ObjManager.MainPlayer == null)
            return;

        int totalCombat = GameManager.PlayerDataPool.PlayerPsychic.GetPsychicTotalRefixCombat();
        m_PlayerCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6544}", totalCombat);

        for (int i = 0; i < m_PlayerPsychic.Count; ++i)
        {
            m_PlayerPsychic[i].Init(i);
        }

        if (m_CurTabTips != null)
        {
            m_TargetReach.SetActive(totalCombat >= m_CurTabTips.TargetCombatValue);
            m_TargetFail.SetActive(totalCombat < m_CurTabTips.TargetCombatValue);
        }
    }

    /// <summary>
    /// Only the first dictionary entry with a non-null first row decides the result, using MinLevel
    /// alone. An empty or null list met before that returns false at once.
    /// </summary>
    public static bool IsShowTab()
    {
        if (ObjManager.MainPlayer == null)
            return false;

        foreach (KeyValuePair<int, List<Tab_PowerUpTipsPsychic>> itr in TableManager.GetPowerUpTipsPsychic())
        {
            if (itr.Value == null || itr.Value.Count <= 0)
                return false;

            if (itr.Value[0] == null)
                continue;

            return ObjManager.MainPlayer.Level >= itr.Value[0].MinLevel;
        }
        return false;
    }
    /// <summary>
    /// Uses the first row whose level and VIP ranges fit. Unlike UpdateTipsPsychic it applies no
    /// combat-range step, so it can settle on a different row.
    /// </summary>
    public static bool IsReachPower()
    {
        if (ObjManager.MainPlayer == null)
            return false;

        foreach (KeyValuePair<int, List<Tab_PowerUpTipsPsychic>> itr in TableManager.GetPowerUpTipsPsychic())
        {
            if (itr.Value == null || itr.Value.Count <= 0)
                continue;

            Tab_PowerUpTipsPsychic tips = itr.Value[0] as Tab_PowerUpTipsPsychic;
            if (tips == null)
                continue;

            if (ObjManager.MainPlayer.Level < tips.MinLevel
                || ObjManager.MainPlayer.Level > tips.MaxLevel)
                continue;

            if (ObjManager.MainPlayer.VipLevel < tips.MinVip
                || ObjManager.MainPlayer.VipLevel > tips.MaxVip)
                continue;

            int refix = GameManager.PlayerDataPool.PlayerPsychic.GetPsychicTotalRefixCombat();
            return refix >= tips.TargetCombatValue;
        }
        return false;
    }

    public void HandlePsychicSlotClick_Target(int dataid)
    {
        m_PsychicTips.Show(dataid);
    }

    public void HandlePsychicSlotClick_Player(Games.Psychic.Psychic psychic)
    {
        m_PsychicTips.Show(psychic, PsychicTips.ShowType.Info);
    }
}
