/// <summary>
/// Where the main part of a chat/social page stands: normal, raised for the function window, or
/// raised above the on-screen keyboard.
/// </summary>
public enum MainModuleState
{
	Normal = 0,
	Function = 1,
	Keyboard = 2,
}
