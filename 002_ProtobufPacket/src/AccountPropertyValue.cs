/// <summary>
/// Values of the account properties other players see (tag push friends).
/// </summary>
public class AccountPropertyValue
{
	public enum sex
	{
		man = 0,
		woman = 1,
	}
}
