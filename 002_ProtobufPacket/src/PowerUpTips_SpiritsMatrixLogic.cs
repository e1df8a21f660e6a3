/*
 * Drives a panel for the spirits matrix with the fixed id TARGETMATRIXID. It compares the matrix's
 * attribute combat and five attribute levels with a row of the PowerUpTipsSpiritsMatrixLevelUp
 * table. GetMatrixLevelUpLine picks that row by VIP, level and combat, and UpdateState,
 * IsReachPower and OnClickItem all share it. OnEnable redraws through UpdateState. OnClickItem
 * shows an attribute tooltip that FixedUpdate hides after TipStayTime seconds, and OnDisable
 * cancels any pending tooltip.
 */
using UnityEngine;
using Games.LogicObj;
using System.Collections.Generic;

public class PowerUpTips_SpiritsMatrixLogic : MonoBehaviour
{
    /// <summary>
    /// Number of matrix attributes. The five per-attribute inspector arrays must each have exactly
    /// this length or UpdateState draws nothing. OnClickItem uses it to split button indices into
    /// 0-4 for target levels and 5-9 for the player's own levels.
    /// </summary>
    private const int ATTRMAX_COUNT = 5;
    private const int TARGETMATRIXID = 3;
    public UILabel[] labelAttrLevelSelfArray;
    public UILabel[] labelAttrLevelTargetArray;
    public UILabel[] labelSuccessTipArray;
    public GameObject[] objSuccessArray;
    public GameObject[] objFailArray;
    public UILabel labelRecommandValue;
    public UILabel labelDesc;
    public UILabel labelTitleUp;
    public UILabel labelTitleDown;
    public UILabel labelMyValue;
    public GameObject objSuccessTip;
    public GameObject objUpArrow;
    public GameObject objAttrTipItem;
    public UILabel labelCurAttrTip;
    public UILabel labelTitle;

    /// <summary>
    /// Seconds the attribute tooltip stays visible; adjustable in the inspector.
    /// </summary>
    public float TipStayTime = 3.0f;
    /// <summary>
    /// Countdown that is positive only while a tooltip is showing.
    /// </summary>
    private float m_TipLeftStayTime = 0.0f;

    void OnEnable()
    {
        UpdateState();
    }

    void OnDisable()
    {
        // Resetting here keeps a re-enabled panel from resuming an old countdown.
        m_TipLeftStayTime = 0.0f;
        if (null != objAttrTipItem) objAttrTipItem.SetActive(false);
    }

    void FixedUpdate()
    {
        if (m_TipLeftStayTime > 0.0f)
        {
            // The countdown uses fixedDeltaTime because it runs in FixedUpdate. On the step it
            // falls below zero the tooltip is hidden, and the negative value then stops further
            // ticks.
            m_TipLeftStayTime -= Time.fixedDeltaTime;
            if (m_TipLeftStayTime < 0.0f)
            {
                objAttrTipItem.SetActive(false);
            }
        }
    }

    /// <summary>
    /// The tab is shown only while matrix TARGETMATRIXID is active.
    /// </summary>
    public static bool IsShowTab()
    {
        if (!SpiritsData.activeMatrixIDList.Contains(TARGETMATRIXID))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false unless both a level-up row and the matrix exist. The truncated attribute
    /// combat is then compared with the row's target.
    /// </summary>
    public static bool IsReachPower()
    {
        Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp LevelUpLine = GetMatrixLevelUpLine();
        if (null == LevelUpLine)
        {
            return false;
        }
        if (!SpiritsData.matrixMap.ContainsKey(TARGETMATRIXID))
        {
            return false;
        }
        SpiritsMatrix matrix = SpiritsData.matrixMap[TARGETMATRIXID];
        if (null == matrix)
        {
            return false;
        }
        int nCurrentCombat = (int)matrix.GetAttrCombatValue();
        int nTargetCombat = LevelUpLine.TargetCombatValue;
        return nCurrentCombat >= nTargetCombat;
    }

    public void UpdateState()
    {
        // The five inspector arrays are checked against ATTRMAX_COUNT before any indexing, so a
        // length mismatch leaves the panel unchanged.
        if (labelAttrLevelSelfArray.Length != ATTRMAX_COUNT ||
            labelAttrLevelTargetArray.Length != ATTRMAX_COUNT ||
            labelSuccessTipArray.Length != ATTRMAX_COUNT ||
            objSuccessArray.Length != ATTRMAX_COUNT ||
            objFailArray.Length != ATTRMAX_COUNT)
        {
            return;
        }
        // Every row is hidden first, so any early return below leaves the attribute rows hidden.
        for (int nAttrIndex = 0; nAttrIndex < ATTRMAX_COUNT; nAttrIndex++)
        {
            labelAttrLevelSelfArray[nAttrIndex].gameObject.SetActive(false);
            labelAttrLevelTargetArray[nAttrIndex].gameObject.SetActive(false);
            labelSuccessTipArray[nAttrIndex].gameObject.SetActive(false);
            objSuccessArray[nAttrIndex].SetActive(false);
            objFailArray[nAttrIndex].SetActive(false);
        }
        if (!SpiritsData.matrixMap.ContainsKey(TARGETMATRIXID))
        {
            return;
        }
        SpiritsMatrix matrix = SpiritsData.matrixMap[TARGETMATRIXID];
        if (null == matrix)
        {
            return;
        }
        Games.Table.Tab_SpiritsMatrix tabSpiritMatrix = Games.Table.TableManager.GetSpiritsMatrixByID(TARGETMATRIXID, 0);
        if (null == tabSpiritMatrix)
        {
            return;
        }
        Games.Table.Tab_SpiritsMatrix tabSpiritMatrixLevel = Games.Table.TableManager.GetSpiritsMatrixByID(TARGETMATRIXID, 0);
        if (null == tabSpiritMatrixLevel)
        {
            return;
        }
        Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp LevelUpLine = GetMatrixLevelUpLine();
        if (null == LevelUpLine)
        {
            return;
        }

        labelTitle.text = LevelUpLine.TargetDec;
        int nCurrentCombat = (int)matrix.GetAttrCombatValue();
		int nTargetCombat = LevelUpLine.TargetCombatValue;
        labelRecommandValue.text = StrDictionary.GetClientDictionaryString("#{6550}", nTargetCombat);
        labelMyValue.text = StrDictionary.GetClientDictionaryString("#{6544}", nCurrentCombat);
        // The success tip and the up arrow share one condition: current combat at or above the
        // target.
        objSuccessTip.SetActive(nCurrentCombat >= nTargetCombat);
        objUpArrow.SetActive(nCurrentCombat >= nTargetCombat);

        int nAttrActivedCount = matrix.GetAttrActiveCount();
        for (int nAttrIndex = 0; nAttrIndex < ATTRMAX_COUNT; nAttrIndex++)
        {
            // attrLevels is stored zero-based and shown plus one; a missing entry is shown as
            // level 1. Example: attrLevels[2] = 4 displays level 5.
            int nCurrentLevel = 1;
            if (matrix.attrLevels.Count > nAttrIndex)
            {
                nCurrentLevel = matrix.attrLevels[nAttrIndex] + 1;
            }
            int nTargetLevel = LevelUpLine.GetTypeLevelbyIndex(nAttrIndex);
            bool bSuccess = false;
            if (nCurrentLevel >= nTargetLevel)
            {
                bSuccess = true;
            }
            // An attribute at or beyond the active count is marked failed even when its level
            // meets the target. Example: with 3 active, index 3 fails.
            if (nAttrIndex >= nAttrActivedCount)
            {
                bSuccess = false;
            }
            labelAttrLevelSelfArray[nAttrIndex].text = StrDictionary.GetClientDictionaryString("#{7248}", nCurrentLevel);
            labelAttrLevelTargetArray[nAttrIndex].text = StrDictionary.GetClientDictionaryString("#{7248}", nTargetLevel);
            labelAttrLevelSelfArray[nAttrIndex].gameObject.SetActive(true);
            labelAttrLevelTargetArray[nAttrIndex].gameObject.SetActive(true);
            labelSuccessTipArray[nAttrIndex].gameObject.SetActive(true);
            objSuccessArray[nAttrIndex].SetActive(bSuccess);
            objFailArray[nAttrIndex].SetActive(!bSuccess);
            labelSuccessTipArray[nAttrIndex].text = bSuccess ? 
                StrDictionary.GetDicByID(6555) : 
                StrDictionary.GetDicByID(6554);
            labelSuccessTipArray[nAttrIndex].color = bSuccess ? Color.black : Color.red;
        }
    }

    /// <summary>
    /// Returns the first row, in dictionary order, whose inclusive VIP, level and combat ranges
    /// contain the player's values. Combat is compared as a float. Returns null when there is no
    /// main player, no matrix or no match. Only the first row of each list is read.
    /// </summary>
    private static Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp GetMatrixLevelUpLine()
    {
        Obj_MainPlayer player = ObjManager.MainPlayer;
        if (null == player)
        {
            return null;
        }
        if (!SpiritsData.matrixMap.ContainsKey(TARGETMATRIXID))
        {
            return null;
        }
        SpiritsMatrix matrix = SpiritsData.matrixMap[TARGETMATRIXID];
        if (null == matrix)
        {
            return null;
        }

        int nPlayerVip = player.VipLevel;
        int nPlayerLevel = player.Level;
        foreach (KeyValuePair<int, List<Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp>> item in Games.Table.TableManager.GetPowerUpTipsSpiritsMatrixLevelUp())
        {
            Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp level = item.Value[0];
            // The upper VIP bound here is read from MaxVip.
            if (nPlayerVip < level.MinVip || nPlayerVip > level.MaxVip)
            {
                continue;
            }
            if (nPlayerLevel < level.MinLevel || nPlayerLevel > level.MaxLevel)
            {
                continue;
            }
            float fCurrentCombat = matrix.GetAttrCombatValue();
            if (fCurrentCombat < level.TypeCombatValueMin || fCurrentCombat > level.TypeCombatValueMax)
            {
                continue;
            }
            return level;
        }
        return null;
    }

    /// <summary>
    /// Tooltip for an attribute button whose name is its index. Indices 0-4 describe the target
    /// level from the level-up row, and 5-9 describe the player's own level. Names that are not
    /// numbers, and negative values, are ignored.
    /// </summary>
    public void OnClickItem(GameObject objButton)
    {
        int nAttrIndex = -1;
        if (false == int.TryParse(objButton.name, out nAttrIndex) || nAttrIndex < 0)
        {
            return;
        }

        string strButtonName = string.Empty;
        string strDecTypeBefore = string.Empty;
        string strAttrLevel = "Lv.";
        string strAttrName = string.Empty;
        string strAttrValue = string.Empty;
        // The modulo maps both 0-4 and 5-9 onto the same five consecutive dictionary ids. Example:
        // index 7 reads 7251 + 2.
        strButtonName = StrDictionary.GetDicByID(7251 + nAttrIndex % ATTRMAX_COUNT);
        strDecTypeBefore = StrDictionary.GetDicByID(3379 + nAttrIndex % ATTRMAX_COUNT);
        if (nAttrIndex < ATTRMAX_COUNT)
        {
            Games.Table.Tab_PowerUpTipsSpiritsMatrixLevelUp LevelUpLine = GetMatrixLevelUpLine();
            if (null == LevelUpLine)
            {
                return;
            }
            Games.Table.Tab_SpiritsMatrix tabSpiritMatrixLevel = Games.Table.TableManager.GetSpiritsMatrixByID(TARGETMATRIXID, 0);
            if (null == tabSpiritMatrixLevel)
            {
                return;
            }
            // The table's target level is 1-based. It is displayed as is, then reduced by one and
            // clamped at 0 to index the value table. Example: target 4 shows "4" and reads value
            // index 3.
            int nAttrLevel = LevelUpLine.GetTypeLevelbyIndex(nAttrIndex);
            strAttrLevel = nAttrLevel.ToString();
            nAttrLevel -= 1;
            if (nAttrLevel < 0) nAttrLevel = 0;
            strAttrName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(tabSpiritMatrixLevel.GetAttrTypebyIndex(nAttrIndex));
            int levelID = tabSpiritMatrixLevel.GetAttrLevelUpIDbyIndex(nAttrIndex);
            Games.Table.Tab_SpiritsMatrixAttrLevel attrLevel = Games.Table.TableManager.GetSpiritsMatrixAttrLevelByID(levelID, 0);
            if (null == attrLevel)
            {
                return;
            }
            strAttrValue = attrLevel.GetAttrValuebyIndex(nAttrLevel).ToString();
        }
        else if (nAttrIndex <= 9)
        {
            // Shifts 5-9 down to the attribute index 0-4.
            nAttrIndex -= ATTRMAX_COUNT;
            if (!SpiritsData.matrixMap.ContainsKey(TARGETMATRIXID))
            {
                return;
            }
            SpiritsMatrix matrix = SpiritsData.matrixMap[TARGETMATRIXID];
            if (null == matrix)
            {
                return;
            }
            Games.Table.Tab_SpiritsMatrix tabSpiritMatrix = Games.Table.TableManager.GetSpiritsMatrixByID(TARGETMATRIXID, 0);
            if (null == tabSpiritMatrix)
            {
                return;
            }
            if (nAttrIndex >= matrix.attrLevels.Count)
            {
                return;
            }
            // The stored zero-based level is shown plus one, while the value is read at the stored
            // index itself, matching the minus one used for target levels.
            strAttrLevel = (matrix.attrLevels[nAttrIndex] + 1).ToString();
            strAttrName = Games.GlobeDefine.GlobeVar.GetCombatAttrNameByType(tabSpiritMatrix.GetAttrTypebyIndex(nAttrIndex));
            int levelID = tabSpiritMatrix.GetAttrLevelUpIDbyIndex(nAttrIndex);
            Games.Table.Tab_SpiritsMatrixAttrLevel attrLevel = Games.Table.TableManager.GetSpiritsMatrixAttrLevelByID(levelID, 0);
            if (null == attrLevel)
            {
                return;
            }
            strAttrValue = attrLevel.GetAttrValuebyIndex(matrix.attrLevels[nAttrIndex]).ToString();
        }
        string strTip = strButtonName + " " + strDecTypeBefore + "Lv." + strAttrLevel + " " + strAttrName + "+" + strAttrValue;
        labelCurAttrTip.text = strTip;
        // Starting the countdown here lets FixedUpdate hide the tooltip once TipStayTime has
        // elapsed.
        m_TipLeftStayTime = TipStayTime;
        objAttrTipItem.SetActive(true);
    }
}
