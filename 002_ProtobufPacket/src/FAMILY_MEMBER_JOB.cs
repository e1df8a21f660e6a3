/// <summary>
/// Family member jobs.
/// </summary>
public enum FAMILY_MEMBER_JOB
{
	FAMILY_JOB_CHAIRMAN = 0,
}
