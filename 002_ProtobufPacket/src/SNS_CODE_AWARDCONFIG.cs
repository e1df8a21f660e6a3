/// <summary>
/// SNS code award configs.
/// </summary>
public enum SNS_CODE_AWARDCONFIG
{
	SNS_CODE_AWARD_NONE = 0,
}
