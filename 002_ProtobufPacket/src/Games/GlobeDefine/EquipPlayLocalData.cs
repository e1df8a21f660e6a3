/*
 * Holds integer settings for equipment refine, perfusion, polish and level-up, with no logic of
 * its own. Several fields default to 1, the auto-refine and auto-polish minimums default to -1,
 * and AutoRefineMaxLevel defaults to 15, the same value as GlobeVar.REFINE_MAX_LEVEL.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
public class EquipPlayLocalData 
{
    public int RefineIsUseBind = 1;
    public int PerfusionIsUseBind = 1;
    public int RefineIsUseBless = 1;
    public int AutoRefineUseGold;
    public int AutoRefineUseBless;
    public int AutoRefineBlessIndex;
    public int LevelupUseBind = 1;
    public int AutoRefineMinLevel = -1;
    public int AutoRefineMaxLevel = 15;

    public int AutoPerfusionLevel;

    public int AutoPerfusionUseGold;
    public int AutoRefineUseSupBless;

    public int RefineClickAtOnce = 1;
    public int PerfusionUseBless;
    public int AutoPerfusionUseBless;

    public int PerfusionBlessBind = 1;

    public int PolishIsUseBind = 1;
    public int PolishIsUseBless = 1;
    public int AutoPolishUseBless;

    public int AutoPolishUseSupBless;

    public int AutoPolishMinLevel = -1;
    public int AutoPolishBlessIndex;
}
}
