using UnityEngine;

/// <summary>
/// Base of the windows that keep one live instance: the window registers itself with SetInstance
/// (usually in Awake) and clears it with SetInstance(null); Instance() gives it to other code.
/// </summary>
public class UIControllerBase<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T m_Instance = null;

    public static T Instance()
    {
        return m_Instance;
    }

    public static void SetInstance(T instance)
    {
        m_Instance = instance;
    }
}
