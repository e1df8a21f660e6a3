/// <summary>
/// Family record events.
/// </summary>
public enum FAMILY_RECORD_EVENT
{
	FAMILY_RECORD_NONE = 0,
}
