/*
 * Static helpers find the first valid called fellow in the pack, read its current value for each
 * ShowType, and scan the matching table for a target. IsShowTab and IsReachPower use them without
 * an open panel, while the instance, registered in OnEnable, fills the labels. m_TargetValues
 * keeps the targets from UpdateTipsFellowInfo, so UpdatePlayerFellowInfo can refresh current
 * values and reach marks without scanning the tables again; OnEnable therefore updates targets
 * first. A target of -1 means no row applies and hides both the target label and the reach mark.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;

/// <summary>
/// Power-up hint for the called fellow: for star, kiss (close value), skill count, growth (train)
/// and level, the PowerUpTips_Fellow* row matching the player's level and VIP and the fellow's
/// current value gives a target; each row of the panel shows target and current value and whether
/// it is reached, and opens the fellow tips for that aspect.
/// </summary>
public class PowerUpTips_PetLogic : MonoBehaviour
{
    /// <summary>
    /// Values 0 to 4 serve as indices into the label and mark arrays and as the int given to
    /// OnClickShowType, so their order must match those arrays.
    /// </summary>
    public enum ShowType
    {
        PetStar,
        PetKiss,
        PetSkill,
        PetTrain,
        PetLevel,
    }
    /// <summary>
    /// Must equal the number of ShowType members; loops cast 0 to ShowTypeCount-1 to ShowType.
    /// </summary>
    private const int ShowTypeCount = 5;

    private static PowerUpTips_PetLogic m_Instance = null;
    public static PowerUpTips_PetLogic Instance()
    {
        return m_Instance;
    }

    public UILabel m_FellowNameLabel;
    // indexed by ShowType
    public UILabel[] m_TargetLabels;
    public UILabel[] m_PlayerLabels;
    public GameObject[] m_ReachMarks;

    /// <summary>
    /// Index i holds the target for (ShowType)i, or -1 when none; all entries start at 0 until
    /// UpdateTipsFellowInfo runs.
    /// </summary>
    private float[] m_TargetValues = new float[ShowTypeCount];

    void OnEnable()
    {
        // Set on enable and cleared on disable, so Instance() returns null whenever the panel is
        // hidden.
        m_Instance = this;
        UpdateTipsFellowInfo();
        UpdatePlayerFellowInfo();
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    static Fellow GetCalledFellow()
    {
        if (null == GameManager.PlayerDataPool || null == GameManager.PlayerDataPool.FellowPack)
        {
            return null;
        }
        FellowPack pack = GameManager.PlayerDataPool.FellowPack;
        // Returns the first slot holding a valid, called fellow; null or invalid slots are passed
        // over.
        for (int i = 0; i < pack.ContainerSize; i++)
        {
            Fellow fellow = pack.GetFellow(i);
            if (null != fellow && fellow.IsValid() && fellow.Called)
            {
                return fellow;
            }
        }
        return null;
    }

    static float GetCurValue(Fellow fellow, ShowType type)
    {
        switch (type)
        {
            case ShowType.PetStar: return fellow.StarLevel;
            case ShowType.PetKiss: return fellow.CloseValue;
            case ShowType.PetTrain: return fellow.GrowthRate;
            case ShowType.PetLevel: return fellow.Level;
            // Counts only skill ids of 0 or more; skills {12, -1, 30, -1} give 2.
            case ShowType.PetSkill:
                int nCount = 0;
                foreach (int skillId in fellow.Skills)
                {
                    if (skillId >= 0)
                    {
                        nCount++;
                    }
                }
                return nCount;
        }
        // An int cast to ShowType outside the enum gets 0.
        return 0;
    }

    static bool IsPlayerInRange(int nMinLevel, int nMaxLevel, int nMinVip, int nMaxVip)
    {
        // MainPlayer is used without a null check; every caller checks ObjManager.MainPlayer
        // before reaching here.
        int nLevel = ObjManager.MainPlayer.Level;
        int nVip = ObjManager.MainPlayer.VipLevel;
        // All four bounds are inclusive: level 30 and VIP 0 fall inside a row with levels 30 to 39
        // and VIP 0 to 0.
        return nLevel >= nMinLevel && nLevel <= nMaxLevel && nVip >= nMinVip && nVip <= nMaxVip;
    }

    /// <summary>
    /// The target of the first row holding the player and the fellow's current value; -1 when no
    /// row does.
    /// </summary>
    static float GetTargetValue(Fellow fellow, ShowType type)
    {
        // Computed once; each case then returns the first row, in dictionary enumeration order,
        // whose level and VIP range holds the player and whose min and max hold this value.
        float fCur = GetCurValue(fellow, type);
        switch (type)
        {
            case ShowType.PetStar:
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsFellowStar>> pair in TableManager.GetPowerUpTipsFellowStar())
                {
                    // Only the first entry of each key's list is checked; null or empty lists are
                    // passed over.
                    Tab_PowerUpTipsFellowStar row = (null != pair.Value && pair.Value.Count > 0) ? pair.Value[0] : null;
                    // A fellow at star 3 with a row of MinStar 2, MaxStar 4, TargetStar 5 whose
                    // level and VIP range holds the player gets target 5.
                    if (null != row && IsPlayerInRange(row.MinLevel, row.MaxLevel, row.MinVip, row.MaxVip) && fCur >= row.MinStar && fCur <= row.MaxStar)
                    {
                        return row.TargetStar;
                    }
                }
                break;
            case ShowType.PetKiss:
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsFellowKiss>> pair in TableManager.GetPowerUpTipsFellowKiss())
                {
                    Tab_PowerUpTipsFellowKiss row = (null != pair.Value && pair.Value.Count > 0) ? pair.Value[0] : null;
                    if (null != row && IsPlayerInRange(row.MinLevel, row.MaxLevel, row.MinVip, row.MaxVip) && fCur >= row.MinKiss && fCur <= row.MaxKiss)
                    {
                        return row.TargetKiss;
                    }
                }
                break;
            case ShowType.PetSkill:
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsFellowSkill>> pair in TableManager.GetPowerUpTipsFellowSkill())
                {
                    Tab_PowerUpTipsFellowSkill row = (null != pair.Value && pair.Value.Count > 0) ? pair.Value[0] : null;
                    if (null != row && IsPlayerInRange(row.MinLevel, row.MaxLevel, row.MinVip, row.MaxVip) && fCur >= row.MinSkillCount && fCur <= row.MaxSkillCount)
                    {
                        return row.TargetSkillCount;
                    }
                }
                break;
            case ShowType.PetTrain:
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsFellowTrain>> pair in TableManager.GetPowerUpTipsFellowTrain())
                {
                    Tab_PowerUpTipsFellowTrain row = (null != pair.Value && pair.Value.Count > 0) ? pair.Value[0] : null;
                    if (null != row && IsPlayerInRange(row.MinLevel, row.MaxLevel, row.MinVip, row.MaxVip) && fCur >= row.MinGrowth && fCur <= row.MaxGrowth)
                    {
                        return row.TargetGrowth;
                    }
                }
                break;
            case ShowType.PetLevel:
                foreach (KeyValuePair<int, List<Tab_PowerUpTipsFellowLevel>> pair in TableManager.GetPowerUpTipsFellowLevel())
                {
                    Tab_PowerUpTipsFellowLevel row = (null != pair.Value && pair.Value.Count > 0) ? pair.Value[0] : null;
                    if (null != row && IsPlayerInRange(row.MinLevel, row.MaxLevel, row.MinVip, row.MaxVip) && fCur >= row.MinFellowLevel && fCur <= row.MaxFellowLevel)
                    {
                        return row.TargetFellowLevel;
                    }
                }
                break;
        }
        return -1;
    }

    /// <summary>
    /// Shown when the player has a called fellow and at least one aspect has a target.
    /// </summary>
    public static bool IsShowTab()
    {
        Fellow fellow = GetCalledFellow();
        if (null == fellow || null == ObjManager.MainPlayer)
        {
            return false;
        }
        // Stops at the first aspect that has a target.
        for (int i = 0; i < ShowTypeCount; i++)
        {
            if (GetTargetValue(fellow, (ShowType)i) >= 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Reached when every aspect that has a target meets it.
    /// </summary>
    public static bool IsReachPower()
    {
        Fellow fellow = GetCalledFellow();
        if (null == fellow || null == ObjManager.MainPlayer)
        {
            return false;
        }
        for (int i = 0; i < ShowTypeCount; i++)
        {
            float fTarget = GetTargetValue(fellow, (ShowType)i);
            // Aspects without a target are ignored, so a fellow with no targets at all counts as
            // reached.
            if (fTarget >= 0 && GetCurValue(fellow, (ShowType)i) < fTarget)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Targets are picked again, since they depend on the player's level and VIP.
    /// </summary>
    public void UpdateTipsFellowInfo()
    {
        Fellow fellow = GetCalledFellow();
        // The bound also covers label arrays shorter than ShowTypeCount; aspects beyond the array
        // keep their old target.
        for (int i = 0; i < ShowTypeCount && i < m_TargetLabels.Length; i++)
        {
            // Without a fellow or main player every target becomes -1, which empties its label.
            m_TargetValues[i] = (null != fellow && null != ObjManager.MainPlayer) ? GetTargetValue(fellow, (ShowType)i) : -1;
            m_TargetLabels[i].text = m_TargetValues[i] >= 0 ? m_TargetValues[i].ToString() : string.Empty;
        }
        UpdateReachMarks(fellow);
    }

    public void UpdatePlayerFellowInfo()
    {
        Fellow fellow = GetCalledFellow();
        // With no called fellow, the name and every current value are emptied.
        m_FellowNameLabel.text = null != fellow ? fellow.Name : string.Empty;
        for (int i = 0; i < ShowTypeCount && i < m_PlayerLabels.Length; i++)
        {
            m_PlayerLabels[i].text = null != fellow ? GetCurValue(fellow, (ShowType)i).ToString() : string.Empty;
        }
        UpdateReachMarks(fellow);
    }

    void UpdateReachMarks(Fellow fellow)
    {
        for (int i = 0; i < ShowTypeCount && i < m_ReachMarks.Length; i++)
        {
            // A mark shows only where a target exists and the current value is at or above it:
            // target 5 with star 5 shows it, star 4 hides it.
            m_ReachMarks[i].SetActive(null != fellow && m_TargetValues[i] >= 0 && GetCurValue(fellow, (ShowType)i) >= m_TargetValues[i]);
        }
    }

    /// <summary>
    /// Opens the called fellow's tips with the hint of one aspect (ShowType as an int).
    /// </summary>
    public void OnClickShowType(int nType)
    {
        Fellow fellow = GetCalledFellow();
        // The type arrives as a plain int from the UI, so it is range checked before the cast.
        if (null == fellow || nType < 0 || nType >= ShowTypeCount)
        {
            return;
        }
        PetTipsController.ShowPowerUpTipsFellow(fellow, (ShowType)nType);
    }
}
