/// <summary>
/// 突破提示_领悟
/// </summary>
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Shows the gene power-up tip: the next target combat value and gene count from the gene tip
/// table, next to the player's gene combat value and real gene count. Unlike the other tip panels,
/// it keeps its own static instance, set while enabled and null while disabled. UpdateTipsGene
/// chooses the target row and must run before UpdatePlayerGene, which toggles the reach marks only
/// when a row was chosen. The static IsShowTab and IsReachPower scan the table on their own and can
/// settle on a different row than the panel.
/// </summary>
public class PowerUpTips_GeneLogic : MonoBehaviour
{
    // 下一个目标战力
    public UILabel m_TargetCombatLabel;
    // 提升xx个领悟
    public UILabel m_TipsGeneLabel;
    // 自己战力
    public UILabel m_PlayerCombatLabel;
    // 自己领悟数量
    public UILabel m_PlayerGeneLabel;
    // 自己领悟是否达到标准
    public GameObject m_TargetReach;
    public GameObject m_TargetFail;
    // 当前符合提升的tab
    Games.Table.Tab_PowerUpTipsGene m_CurTabTips = null;

    static PowerUpTips_GeneLogic m_Instance = null;
    public static PowerUpTips_GeneLogic Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        // The instance is published before the updates, and the target is picked before the player
        // info so the reach marks use the current row.
        m_Instance = this;
        UpdateTipsGene();
        UpdatePlayerGene();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    public void UpdateTipsGene()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        int nCurCombatVlue = GameManager.PlayerDataPool.GeneInfo.GetGeneRefixCombat();
        // 查找当前符合的提升目标
        m_CurTabTips = null;
        // Scans rows in dictionary order, using each list's first entry. A row inside the level
        // and VIP ranges becomes the candidate. The scan stops at the first candidate whose combat
        // range holds the player, or at the first out-of-range row after a candidate. For example,
        // with in-range rows A (0-999) and B (1000-1999), combat 1500 ends on B; combat 5000 also
        // ends on B, as the last candidate.
        foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsGene>> keyValue in Games.Table.TableManager.GetPowerUpTipsGene())
        {
            if (keyValue.Value == null || keyValue.Value.Count <= 0)
            {
                continue;
            }

            Games.Table.Tab_PowerUpTipsGene TabTipsGene = keyValue.Value[0];
            if (TabTipsGene == null)
            {
                continue;
            }

            if (ObjManager.MainPlayer.Level < TabTipsGene.MinLevel || ObjManager.MainPlayer.Level > TabTipsGene.MaxLevel)
            {
                if (m_CurTabTips != null)
                {
                    break;
                }
                else
                {
                    continue;
                }
            }

            if (ObjManager.MainPlayer.VipLevel < TabTipsGene.MinVip || ObjManager.MainPlayer.VipLevel > TabTipsGene.MaxVip)
            {
                if (m_CurTabTips != null)
                {
                    break;
                }
                else
                {
                    continue;
                }
            }

            m_CurTabTips = TabTipsGene;
            if (nCurCombatVlue >= TabTipsGene.MinCombatValue &&
                nCurCombatVlue <= TabTipsGene.MaxCombatValue)
            {
                break;
            }   
        }
        if (m_CurTabTips == null)
        {
            // With no candidate the labels keep their previous text.
            return;
        }

        m_TargetCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", m_CurTabTips.TargetCombatValue);
        m_TipsGeneLabel.text = StrDictionary.GetClientDictionaryString("#{6553}", m_CurTabTips.GeneCount);
        // Exactly one of the two marks is active, and a value equal to the target counts as
        // reached.
        m_TargetReach.SetActive(nCurCombatVlue >= m_CurTabTips.TargetCombatValue);
        m_TargetFail.SetActive(nCurCombatVlue < m_CurTabTips.TargetCombatValue);
    }

    public void UpdatePlayerGene()
    {
        if (ObjManager.MainPlayer == null)
        {
            return;
        }
        int nCurCombatVlue = GameManager.PlayerDataPool.GeneInfo.GetGeneRefixCombat();
        m_PlayerCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6544}", nCurCombatVlue);
        // Reach marks are updated only when UpdateTipsGene has chosen a row.
        if (m_CurTabTips != null)
        { 
            m_TargetReach.SetActive(nCurCombatVlue >= m_CurTabTips.TargetCombatValue);
            m_TargetFail.SetActive(nCurCombatVlue < m_CurTabTips.TargetCombatValue);
        }
        m_PlayerGeneLabel.text = StrDictionary.GetClientDictionaryString("#{6553}", Games.Gene.GeneInfo.GetGeneRealCount(GameManager.PlayerDataPool.GeneInfo.CurGene));
    }

    public static bool IsShowTab()
    {
        if (ObjManager.MainPlayer == null)
        {
            return false;
        }

        // Only the first usable entry decides. A null or empty list returns false at once, and a
        // null first entry moves on to the next. Otherwise the result is whether the player's
        // level is at least that row's MinLevel. An empty table gives false.
        foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsGene>> keyValue in Games.Table.TableManager.GetPowerUpTipsGene())
        {
            if (keyValue.Value == null || keyValue.Value.Count <= 0)
            {
                return false;
            }

            Games.Table.Tab_PowerUpTipsGene TabTipsGene = keyValue.Value[0];
            if (TabTipsGene == null)
            {
                continue;
            }
            return ObjManager.MainPlayer.Level >= TabTipsGene.MinLevel;
        }
        return false;
    }

    public static bool IsReachPower()
    {
        if (ObjManager.MainPlayer == null)
        {
            return false;
        }
        // The first row whose level and VIP ranges contain the player decides, by comparing the
        // gene combat value with its TargetCombatValue. Its combat range is not checked, so this
        // can pick a different row than UpdateTipsGene.
        foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsGene>> keyValue in Games.Table.TableManager.GetPowerUpTipsGene())
        {
            if (keyValue.Value == null || keyValue.Value.Count <= 0)
            {
                continue;
            }

            Games.Table.Tab_PowerUpTipsGene TabTipsGene = keyValue.Value[0];
            if (TabTipsGene == null)
            {
                continue;
            }


            if (ObjManager.MainPlayer.Level < TabTipsGene.MinLevel || ObjManager.MainPlayer.Level > TabTipsGene.MaxLevel)
            {
                continue;
            }

            if (ObjManager.MainPlayer.VipLevel < TabTipsGene.MinVip || ObjManager.MainPlayer.VipLevel > TabTipsGene.MaxVip)
            {
                continue;
            }

            int nCurCombatVlue = GameManager.PlayerDataPool.GeneInfo.GetGeneRefixCombat();
            return nCurCombatVlue >= TabTipsGene.TargetCombatValue;
        }
        return false;
    }
}
