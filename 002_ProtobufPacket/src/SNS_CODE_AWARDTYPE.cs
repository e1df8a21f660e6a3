/// <summary>
/// SNS code award types.
/// </summary>
public enum SNS_CODE_AWARDTYPE
{
	SNS_CODE_AWARD_ITEM = 0,
	SNS_CODE_AWARD_BOX = 1,
}
