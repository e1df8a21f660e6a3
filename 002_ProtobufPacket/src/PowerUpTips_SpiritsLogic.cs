/*
 * Shows spirits power-up tips in one of two modes held in the static m_nCurType; SetShowType has
 * to be called before the panel is enabled. OnEnable resolves a target table row id through
 * GetCurTarId, hides both roots, fills the target section and then the player's section, and
 * finally shows the root for the current mode. ZF mode compares the combat of the highest-id
 * active matrix with a ZFAll row. LN mode compares SpiritsData.GetTotalTrainNum with an LNAll
 * row's TargetNum. UpdateSelfInfo reads the icon visibility that UpdateTarInfo leaves behind, so
 * the two must run in that order.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;

public class PowerUpTips_SpiritsLogic : UIControllerBase<PowerUpTips_SpiritsLogic>
{
    /// <summary>
    /// Static, so the mode outlives the panel and is shared with the static IsReachPower and
    /// IsShowTab callers; it defaults to ZF.
    /// </summary>
    public static PowerUpType m_nCurType = PowerUpType.TYPE_ZF;

    public enum PowerUpType
    {
        TYPE_ZF = 0,
        TYPE_LN = 1,
    }

    //目标战力
	public UILabel m_needCombatLabel;
    //提示
    public UILabel m_NoticeLabel;
    //战力护提升战力描述
    public UILabel m_TarDecLabel;
    //阵法数组
    public OtherRoleSpiritsIcon[] m_TargetSpriteInfo;
    //要求培养等于和
    public UILabel m_TarNumLabel;
    //当前战力
    public UILabel m_curCombatLabel;
    //升阶底部描述
    public UILabel m_SelfDec;
    //战力比较符
    public UISprite m_combatSpri;
    //满足底部图标
    public UISprite m_EnoughSpri;
    //满足底部描述
    public UILabel m_EnoughLabel;
    //阵法数组
    public OtherRoleSpiritsIcon[] m_SelfSpriteInfo;
    //要求培养等于和
    public UILabel m_SelfNumLabel;
    //展示根节点
    public GameObject m_ZFInfoRoot;
    /// <summary>
    /// Root shown in LN mode. After OnEnable exactly one of this and m_ZFInfoRoot is active.
    /// </summary>
    public GameObject m_LNInfoRoot;
    /// <summary>
    /// Row id resolved in OnEnable; it is -1 when there is no main player or no row matched.
    /// </summary>
    private int m_nTarId;
    public static void SetShowType(PowerUpType showType)
    {
        m_nCurType = showType;
    }

    void Awake()
    {
        SetInstance(this);
    }
    void OnEnable()
    {
        m_nTarId = GetCurTarId(m_nCurType);
        m_ZFInfoRoot.SetActive(false);
        m_LNInfoRoot.SetActive(false);
        UpdateTarInfo();
        UpdateSelfInfo();
        if(m_nCurType == PowerUpType.TYPE_ZF)
            m_ZFInfoRoot.SetActive(true);
        else
            m_LNInfoRoot.SetActive(true);
    }

    /// <summary>
    /// Returns the Id of the first row, in dictionary order, whose VIP, level and (for ZF only)
    /// combat ranges all contain the player's values; every bound is inclusive. Example: a ZF row
    /// with VIP 0-3, level 30-60 and combat 0-5000 matches a player at VIP 2, level 40 with 4200
    /// combat. Returns -1 when there is no main player or nothing matches.
    /// </summary>
    private static int GetCurTarId(PowerUpType powerUpType)
    {
        int nCurCombatVaule = GetCurCombatVaule(powerUpType);
        if (ObjManager.MainPlayer != null)
        {
            if (powerUpType == PowerUpType.TYPE_ZF)
            {
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsSpiritZFAll>> curZFAll in TableManager.GetPowerUpTipsSpiritZFAll())
                {
                    // Only the first row of each list is examined.
                    if (curZFAll.Value == null || curZFAll.Value[0] == null)
	                    continue;
                    if (curZFAll.Value[0].MinVip > ObjManager.MainPlayer.VipLevel || curZFAll.Value[0].MaxVip < ObjManager.MainPlayer.VipLevel)
		                continue;
                    if (curZFAll.Value[0].MinLevel > ObjManager.MainPlayer.Level || curZFAll.Value[0].MaxLevel < ObjManager.MainPlayer.Level)
                        continue;
                    if (curZFAll.Value[0].TypeCombatValueMin > nCurCombatVaule || curZFAll.Value[0].TypeCombatValueMax < nCurCombatVaule)
                        continue;

                    return curZFAll.Value[0].Id;
                }
            }
            else
            {
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsSpiritLNAll>> curLNAll in TableManager.GetPowerUpTipsSpiritLNAll())
                {
                    if (curLNAll.Value == null || curLNAll.Value[0] == null)
                        continue;
                    if (curLNAll.Value[0].MinVip > ObjManager.MainPlayer.VipLevel || curLNAll.Value[0].MaxVip < ObjManager.MainPlayer.VipLevel)
                        continue;
                    if (curLNAll.Value[0].MinLevel > ObjManager.MainPlayer.Level || curLNAll.Value[0].MaxLevel < ObjManager.MainPlayer.Level)
                        continue;
                    return curLNAll.Value[0].Id;
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// ZF succeeds when the target combat is at or below the current combat. LN succeeds when
    /// TargetNum is at or below the total train count. With no matching row the result is false.
    /// </summary>
    public static bool IsReachPower(PowerUpType powerUpType)
    {
        if (powerUpType == PowerUpType.TYPE_ZF)
        {
            int nCurCombatVaule = GetCurCombatVaule(powerUpType);
           Tab_PowerUpTipsSpiritZFAll curTarget = TableManager.GetPowerUpTipsSpiritZFAllByID(GetCurTarId(powerUpType), 0);
           if (curTarget != null)
           {
               if (curTarget.TargetCombatValue <= nCurCombatVaule)
               {
                   return true;
               }
           }
        }
        else
        {
            Tab_PowerUpTipsSpiritLNAll curTarget = TableManager.GetPowerUpTipsSpiritLNAllByID(GetCurTarId(powerUpType), 0);
            if (curTarget != null)
            {
                if (curTarget.TargetNum <= (SpiritsData.GetTotalTrainNum()))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// GetCurTarId already required the player's level to be at least MinLevel. So the result is
    /// true exactly when a row matches and a main player exists.
    /// </summary>
    public static bool IsShowTab(PowerUpType powerUpType)
    {
        if (ObjManager.MainPlayer != null)
        {
            if (powerUpType == PowerUpType.TYPE_ZF)
            {
                Tab_PowerUpTipsSpiritZFAll powerUpTab = TableManager.GetPowerUpTipsSpiritZFAllByID(GetCurTarId(powerUpType), 0);

                if (powerUpTab != null)
                    return powerUpTab.MinLevel <= ObjManager.MainPlayer.Level;
            }
            else
            {
                Tab_PowerUpTipsSpiritLNAll powerUpTab = TableManager.GetPowerUpTipsSpiritLNAllByID(GetCurTarId(powerUpType), 0);

                if (powerUpTab != null)
                    return powerUpTab.MinLevel <= ObjManager.MainPlayer.Level;
            } 
        }
        return false;
    }

    /// <summary>
    /// ZF uses the largest id in activeMatrixIDList, starting from -1, so {1, 3, 2} gives 3 and an
    /// empty list passes -1. The float value is truncated to int. LN mode always returns 0.
    /// </summary>
    private static int GetCurCombatVaule(PowerUpType powerUpType)
    {
        if (powerUpType == PowerUpType.TYPE_ZF)
        {
            int nCurMatrixId = -1;
            foreach (int curMatrixId in SpiritsData.activeMatrixIDList)
            {
                if (curMatrixId > nCurMatrixId)
                    nCurMatrixId = curMatrixId;
            }
            return (int)SpiritsData.GetMatrixCombatValueNoTrain(nCurMatrixId);
        }
        return 0;
    }

    /// <summary>
    /// When the row lookup fails, the early return leaves every label, including m_TarDecLabel,
    /// showing its previous text.
    /// </summary>
    private void UpdateTarInfo()
    {
        string strTarDec = string.Empty;
        if (m_nCurType == PowerUpType.TYPE_ZF)//战阵
        {
            Tab_PowerUpTipsSpiritZFAll curZFAll = TableManager.GetPowerUpTipsSpiritZFAllByID(m_nTarId, 0);
            if (curZFAll == null)
                return;
            {
                m_needCombatLabel.text = StrDictionary.GetClientDictionaryString("#{6550}", curZFAll.TargetCombatValue);
                strTarDec = curZFAll.TargetDec;
                if (ObjManager.MainPlayer != null)
                {
                    // The player's Profession is used as the column index into the row's
                    // per-profession spirit ids.
                    Tab_PowerUpTipsSpirit curTarZF = TableManager.GetPowerUpTipsSpiritByID(curZFAll.GetTypeSpiritbyIndex((int)ObjManager.MainPlayer.Profession), 0);
                    for (int i = 0; i < m_TargetSpriteInfo.Length; ++i)
                    {
                        // Every icon is hidden first and shown again only for a spirit id other
                        // than -1. UpdateSelfInfo later relies on this visibility.
                        m_TargetSpriteInfo[i].gameObject.SetActive(false);
                        if (curTarZF != null && curTarZF.GetSpiritIdbyIndex(i) != -1)
                        {
                            m_TargetSpriteInfo[i].SetSpiritsData(curTarZF.GetSpiritIdbyIndex(i));
                            m_TargetSpriteInfo[i].gameObject.SetActive(true);
                        }
                        
                    }
                }
                // The notice is cleared while the target is still above the current value.
                // Reaching the target, including equality, shows the dictionary notice.
                if (curZFAll.TargetCombatValue > GetCurCombatVaule(m_nCurType))
                {
                    m_NoticeLabel.text = string.Empty;
                }
                else
                {
                    m_NoticeLabel.text = StrDictionary.GetClientDictionaryString("#{6556}");
                }
            }
        }
        else//灵脉
        {
            Tab_PowerUpTipsSpiritLNAll curLNAll = TableManager.GetPowerUpTipsSpiritLNAllByID(m_nTarId, 0);
            if (curLNAll == null)
                return;
            strTarDec = curLNAll.TargetDec;
            m_TarNumLabel.text = StrDictionary.GetClientDictionaryString("#{6570}", curLNAll.TargetNum);
            // The same rule as ZF, applied to the total train count.
            if (curLNAll.TargetNum > SpiritsData.GetTotalTrainNum())
            {
                m_NoticeLabel.text = string.Empty;
            }
            else
            {
                m_NoticeLabel.text = StrDictionary.GetClientDictionaryString("#{6556}");
            }
        }
        m_TarDecLabel.text = strTarDec;
    }

    /// <summary>
    /// ZF fills the icons of the player's highest-id active matrix and the combat comparison. LN
    /// fills the train count and the enough/not-enough indicator.
    /// </summary>
    private void UpdateSelfInfo()
    {
        if (m_nCurType == PowerUpType.TYPE_ZF)//战阵
        {
            Tab_PowerUpTipsSpiritZFAll curZFAll = null;
            curZFAll = Games.Table.TableManager.GetPowerUpTipsSpiritZFAllByID(m_nTarId, 0);
            if (curZFAll == null)
               return;

            for (int i = 0; i < m_SelfSpriteInfo.Length; ++i)
            {
                // Every player icon is reset to an empty, hidden state before the current matrix
                // is drawn.
                m_SelfSpriteInfo[i].SetSpiritsData(-1);
                m_SelfSpriteInfo[i].gameObject.SetActive(false);
            }

            int curCombatValue = GetCurCombatVaule(m_nCurType);
            m_curCombatLabel.text = curCombatValue.ToString();

            m_SelfDec.text = StrDictionary.GetClientDictionaryString("#{6560}");
            if (ObjManager.MainPlayer != null)
            {
                // Uses the same largest-id selection as GetCurCombatVaule, so the icons match the
                // combat value shown.
                int nCurMatrixId = -1;
                foreach (int curMatrixId in SpiritsData.activeMatrixIDList)
                {
                    if (curMatrixId > nCurMatrixId)
                        nCurMatrixId = curMatrixId;
                }
                if(SpiritsData.matrixMap.ContainsKey(nCurMatrixId) && SpiritsData.matrixMap[nCurMatrixId] != null)
                {
                    for (int i = 0; i < m_SelfSpriteInfo.Length && i < SpiritsData.matrixMap[nCurMatrixId].spiritsIDs.Length; ++i)
                    {
                        m_SelfSpriteInfo[i].SetSpiritsData(SpiritsData.matrixMap[nCurMatrixId].spiritsIDs[i]);
                        m_SelfSpriteInfo[i].gameObject.SetActive(true);
                    }
                }
                // Where the target shows a spirit but the player has none, an empty (-1) icon is
                // shown so the two rows stay aligned by position.
                for (int i = 0; i < m_TargetSpriteInfo.Length && i < m_SelfSpriteInfo.Length; ++i)
                {
                    if (m_TargetSpriteInfo[i].gameObject.activeSelf && !m_SelfSpriteInfo[i].gameObject.activeSelf)
                    {
                        m_SelfSpriteInfo[i].SetSpiritsData(-1);
                        m_SelfSpriteInfo[i].gameObject.SetActive(true);
                    }
                }

                // Only a strictly greater combat value takes the first sprite; an equal value
                // takes the second one.
                if (curCombatValue > curZFAll.TargetCombatValue)
                {
                    m_combatSpri.spriteName = "rise";
                }
                else
                {
                    m_combatSpri.spriteName = "decline";
                }
            }
        }
        else
        {
            // The description is set before the lookup, so it appears even when no LN row matches.
            m_SelfDec.text = StrDictionary.GetClientDictionaryString("#{6559}");
            Tab_PowerUpTipsSpiritLNAll curLNAll = TableManager.GetPowerUpTipsSpiritLNAllByID(m_nTarId, 0);
            if (curLNAll == null)
                return;

            int nCurSpiritTrainNumber = SpiritsData.GetTotalTrainNum();
            m_SelfNumLabel.text = StrDictionary.GetClientDictionaryString("#{6570}", nCurSpiritTrainNumber);
            // The sprite and a colour-prefixed dictionary string are chosen by whether the train
            // count meets TargetNum.
            if (curLNAll.TargetNum > nCurSpiritTrainNumber)
            {
                m_EnoughSpri.spriteName = "113";
                m_EnoughLabel.text = "[FF4141FF]" + StrDictionary.GetClientDictionaryString("#{6554}");
            }
            else
            {
                m_EnoughSpri.spriteName = "23";
                m_EnoughLabel.text = "[3E1803FF]" + StrDictionary.GetClientDictionaryString("#{6555}");
            }
        }
    }

    /// <summary>
    /// The clicked object's name must parse to a slot index, for example "2" for slot 2. Names that
    /// are not numbers, indices out of range and empty slots (id -1) are ignored.
    /// </summary>
    public void ClickTarSpirit(GameObject gameObject)
    {
        if (gameObject == null)
            return;
        int nIndex = -1;
        if (Int32.TryParse(gameObject.name, out nIndex) == false)
            return;

        if (nIndex >= 0 && nIndex < m_TargetSpriteInfo.Length)
        {
            if (m_TargetSpriteInfo[nIndex].GetSpiritsID() != -1)
            {
                SpiritsTipWindow.ShowSpirits(m_TargetSpriteInfo[nIndex].GetSpiritsID());
            }
        }
    }

    /// <summary>
    /// Same rules as ClickTarSpirit, applied to the player's icons.
    /// </summary>
    public void ClickSelfSpirit(GameObject gameObject)
    {
        if (gameObject == null)
            return;
        int nIndex = -1;
        if (Int32.TryParse(gameObject.name, out nIndex) == false)
            return;

        if (nIndex >= 0 && nIndex < m_SelfSpriteInfo.Length)
        {
            if (m_SelfSpriteInfo[nIndex].GetSpiritsID() != -1)
            {
                SpiritsTipWindow.ShowSpirits(m_SelfSpriteInfo[nIndex].GetSpiritsID());
            }
        }
    }
}
