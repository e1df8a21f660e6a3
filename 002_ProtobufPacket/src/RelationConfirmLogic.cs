using UnityEngine;

/// <summary>
/// Relation confirm panel (the confirm part of a relation request). Viewing another role's info
/// hides it; closing that view shows it again.
/// </summary>
public class RelationConfirmLogic : MonoBehaviour
{
    private static RelationConfirmLogic m_Instance = null;
    public static RelationConfirmLogic GetRelationConfirmIns()
    {
        return m_Instance;
    }

    public GameObject m_ConfirmRoot;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    public void ShowConfirmRoot(bool bShow)
    {
        m_ConfirmRoot.SetActive(bShow);
    }
}
