/// <summary>
/// Where the function window of a chat/social page stands: lowered, or raised beside the main part.
/// </summary>
public enum FunctionWindowState
{
	Normal = 0,
	MainModule = 1,
}
