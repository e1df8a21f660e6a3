/// <summary>
/// Tabs of the left info panel.
/// </summary>
public enum LeftInfoTabType
{
	TeamTab = 0,
}
