using UnityEngine;

/// <summary>
/// Root of the bag window (UIInfo.Knapsack). Instance() is set only while the bag is shown.
/// </summary>
public class KnapsackController : MonoBehaviour
{
    private static KnapsackController m_Instance = null;
    public static KnapsackController Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;
    }

    void OnDisable()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.Knapsack);
    }
}
