/// <summary>
/// Activity ids, as the Id column of the activity table.
/// </summary>
public enum ACTIVITY_ID
{
	BW_DRAGON = 2014,
	BW_PVP = 2012,
	BW_SCENE_BOSS = 2013,
	ZHUSIMIJING_SHOUSHENZHITAN = 3,
	ZHUSIMIJING_XUANMINGDIAN,
	ZHUSIMIJING_ZHENMOGUDIAN,
}
