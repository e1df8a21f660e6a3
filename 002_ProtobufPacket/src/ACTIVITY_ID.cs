/// <summary>
/// Activity ids, as the Id column of the activity table.
/// </summary>
public enum ACTIVITY_ID
{
	BW_DRAGON,
	BW_PVP,
	BW_SCENE_BOSS,
	ZHUSIMIJING_SHOUSHENZHITAN,
	ZHUSIMIJING_XUANMINGDIAN,
	ZHUSIMIJING_ZHENMOGUDIAN,
}
