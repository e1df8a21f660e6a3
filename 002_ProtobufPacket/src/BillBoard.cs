using UnityEngine;
using Games.GlobeDefine;

/// <summary>
/// Head board above an object in the scene: it stays the set height above its target (the parent
/// when no target is given) and turns with the main camera so it always faces the screen.
/// </summary>
public class BillBoard : MonoBehaviour
{
    public Transform m_Target = null;

    private float m_fHeightRefix = 0.0f;
    private NameBoardRefixType m_RefixType = NameBoardRefixType.Normal;

    public NameBoardRefixType RefixType
    {
        get { return m_RefixType; }
    }

    public void SetHeightRefix(NameBoardRefixType type, float fHeight)
    {
        m_RefixType = type;
        m_fHeightRefix = fHeight;
        UpdateBoard();
    }

    void LateUpdate()
    {
        UpdateBoard();
    }

    void UpdateBoard()
    {
        if (null != m_Target)
        {
            transform.position = m_Target.position + new Vector3(0, m_fHeightRefix, 0);
        }
        else
        {
            transform.localPosition = new Vector3(0, m_fHeightRefix, 0);
        }
        if (null != Camera.main)
        {
            transform.rotation = Camera.main.transform.rotation;
        }
    }
}
