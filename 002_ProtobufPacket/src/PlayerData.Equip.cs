/// <summary>
/// Which page of the equipment strengthening window to open, carried from the screen that
/// asks for it (tips, gem pages) to the window.
/// </summary>
public partial class PlayerData
{
    public EquipIntensityController.CUR_TAB_TYPE mEITabType = EquipIntensityController.CUR_TAB_TYPE.CUR_TAB_REFINE;
    public EquipIntensityController.TAB_GEM_TYPE mEIGemType = EquipIntensityController.TAB_GEM_TYPE.GEM_INVALID;
}
