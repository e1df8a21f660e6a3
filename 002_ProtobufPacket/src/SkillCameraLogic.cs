using UnityEngine;

/// <summary>
/// The camera that films a skill for the skill projection view: the view shows what it renders
/// into its target texture, and the damage boards face it while the view is open.
/// </summary>
public class SkillCameraLogic : MonoBehaviour
{
    private static SkillCameraLogic m_Instance = null;
    public static SkillCameraLogic Instance()
    {
        return m_Instance;
    }

    public Camera m_SkillCamera;

    public Transform CameraTransform
    {
        get { return null != m_SkillCamera ? m_SkillCamera.transform : null; }
    }

    void Awake()
    {
        m_Instance = this;
        if (null == m_SkillCamera)
        {
            m_SkillCamera = GetComponent<Camera>();
        }
    }

    void OnDestroy()
    {
        m_Instance = null;
    }
}
