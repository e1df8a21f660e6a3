/// <summary>
/// One shared instance of T, made on first use.
/// </summary>
public class Singleton<T> where T : new()
{
	private static T m_Instance;

	public static T GetInstance()
	{
		if (m_Instance == null)
		{
			m_Instance = new T();
		}
		return m_Instance;
	}
}
