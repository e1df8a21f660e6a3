using Games.Table;

/// <summary>
/// The refine level a new equipment gets when it inherits from the old one it replaces. The old
/// refine level loses what RefineLose gives: its row is the old refine level, its column the old
/// item's quality group (普通, 散仙, 真仙, 神魔) and level step (the greatest of 1, 15, 40, 70, 100,
/// 130, 150, 171, 191, 211, 226, 236, 246 not above the old item's level). The result is capped at
/// the new item's highest refine level (EquipAttr.RefineId -> RefineLevel.MaxLevel).
/// </summary>
public class EquipInheritCalc
{
    private static readonly int[] m_LevelSteps = { 1, 15, 40, 70, 100, 130, 150, 171, 191, 211, 226, 236, 246 };

    // Qualities up to 3 (white, green, blue) are 普通; 4 (purple) 散仙; 5 (orange) 真仙; above 神魔.
    private static int GetQualityGroup(int nQuality)
    {
        if (nQuality <= 3)
        {
            return 0;
        }
        if (nQuality == 4)
        {
            return 1;
        }
        if (nQuality == 5)
        {
            return 2;
        }
        return 3;
    }

    private static int GetLevelStep(int nLevel)
    {
        int step = 0;
        for (int i = 0; i < m_LevelSteps.Length; ++i)
        {
            if (nLevel >= m_LevelSteps[i])
            {
                step = i;
            }
        }
        return step;
    }

    private static int GetLose(Tab_RefineLose tab, int nGroup, int nStep)
    {
        switch (nGroup * m_LevelSteps.Length + nStep)
        {
            case 0: return tab.Putong1Lose;
            case 1: return tab.Putong15Lose;
            case 2: return tab.Putong40Lose;
            case 3: return tab.Putong70Lose;
            case 4: return tab.Putong100Lose;
            case 5: return tab.Putong130Lose;
            case 6: return tab.Putong150Lose;
            case 7: return tab.Putong171Lose;
            case 8: return tab.Putong191Lose;
            case 9: return tab.Putong211Lose;
            case 10: return tab.Putong226Lose;
            case 11: return tab.Putong236Lose;
            case 12: return tab.Putong246Lose;
            case 13: return tab.SanXian1Lose;
            case 14: return tab.SanXian15Lose;
            case 15: return tab.SanXian40Lose;
            case 16: return tab.SanXian70Lose;
            case 17: return tab.SanXian100Lose;
            case 18: return tab.SanXian130Lose;
            case 19: return tab.SanXian150Lose;
            case 20: return tab.SanXian171Lose;
            case 21: return tab.SanXian191Lose;
            case 22: return tab.SanXian211Lose;
            case 23: return tab.SanXian226Lose;
            case 24: return tab.SanXian236Lose;
            case 25: return tab.SanXian246Lose;
            case 26: return tab.ZhenXian1Lose;
            case 27: return tab.ZhenXian15Lose;
            case 28: return tab.ZhenXian40Lose;
            case 29: return tab.ZhenXian70Lose;
            case 30: return tab.ZhenXian100Lose;
            case 31: return tab.ZhenXian130Lose;
            case 32: return tab.ZhenXian150Lose;
            case 33: return tab.ZhenXian171Lose;
            case 34: return tab.ZhenXian191Lose;
            case 35: return tab.ZhenXian211Lose;
            case 36: return tab.ZhenXian226Lose;
            case 37: return tab.ZhenXian236Lose;
            case 38: return tab.ZhenXian246Lose;
            case 39: return tab.ShenMo1Lose;
            case 40: return tab.ShenMo15Lose;
            case 41: return tab.ShenMo40Lose;
            case 42: return tab.ShenMo70Lose;
            case 43: return tab.ShenMo100Lose;
            case 44: return tab.ShenMo130Lose;
            case 45: return tab.ShenMo150Lose;
            case 46: return tab.ShenMo171Lose;
            case 47: return tab.ShenMo191Lose;
            case 48: return tab.ShenMo211Lose;
            case 49: return tab.ShenMo226Lose;
            case 50: return tab.ShenMo236Lose;
            default: return tab.ShenMo246Lose;
        }
    }

    /// <summary>
    /// The refine level of the new item (data id nNewDataID, refine level nNewRefineLevel) after it
    /// inherits from an old item of quality nOldQuality, level nOldLevel and refine level
    /// nOldRefineLevel; never below the new item's own level.
    /// </summary>
    public static int GetInheritRefineLevel(int nNewDataID, int nNewRefineLevel, int nOldQuality, int nOldLevel, int nOldRefineLevel)
    {
        if (nOldRefineLevel <= 0)
        {
            return nNewRefineLevel;
        }

        int inherit = nOldRefineLevel;
        Tab_RefineLose lose = TableManager.GetRefineLoseByID(nOldRefineLevel, 0);
        if (null != lose)
        {
            inherit -= GetLose(lose, GetQualityGroup(nOldQuality), GetLevelStep(nOldLevel));
        }

        Tab_EquipAttr equipAttr = TableManager.GetEquipAttrByID(nNewDataID, 0);
        if (null != equipAttr)
        {
            Tab_RefineLevel refineLevel = TableManager.GetRefineLevelByID(equipAttr.RefineId, 0);
            if (null != refineLevel && inherit > refineLevel.MaxLevel)
            {
                inherit = refineLevel.MaxLevel;
            }
        }

        return inherit > nNewRefineLevel ? inherit : nNewRefineLevel;
    }
}
