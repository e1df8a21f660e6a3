using UnityEngine;

/// <summary>
/// Root of the viewer's refine live-show room (UIInfo.LiveShowEquipRefineRoot). Its room view shows
/// the room read from PlayerDataPool; UpdateData redraws it when the room changes while open.
/// </summary>
public class LiveShowEquipRefineController : MonoBehaviour
{
    private static LiveShowEquipRefineController m_Instance = null;
    public static LiveShowEquipRefineController Instance()
    {
        return m_Instance;
    }

    public LiveShowViewLogic m_ViewLogic;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void UpdateData()
    {
        if (null != m_ViewLogic)
        {
            m_ViewLogic.UpdateData();
        }
    }
}
