/// <summary>
/// Live show (演武堂) definitions.
/// </summary>
public class Live
{
	public enum RoomType
	{
		Live_RoomType_Normal = 0,
	}
}
