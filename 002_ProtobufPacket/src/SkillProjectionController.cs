/////////////////////////////////////////////////////////////////////
//功能：控制技能投影UI的显示
/////////////////////////////////////////////////////////////////////

using UnityEngine;

/// <summary>
/// Shows the skill camera's render target in a UI texture and, while enabled, points the scene's
/// damage board camera at the skill camera.
/// </summary>
public class SkillProjectionController : MonoBehaviour
{
    private static SkillProjectionController m_Instance = null;
    public static SkillProjectionController Instance()
    {
        return m_Instance;
    }
    
    //投影贴图
    public UITexture m_ProjectionTexture;

    void Awake()
    {
        m_Instance = this;
    }

	/// <summary>
	/// Binds the texture once on start. If the main player or the skill camera logic is missing,
	/// the texture is left unset.
	/// </summary>
	void Start()
	{
		if (ObjManager.MainPlayer == null)
		{
			return;
		}

        if (SkillCameraLogic.Instance() == null)
	    {
            return;
	    }
	    
        m_ProjectionTexture.mainTexture = SkillCameraLogic.Instance().m_SkillCamera.targetTexture;
	}

    void OnDestroy()
    {
        m_Instance = null;
    }
	
    void OnEnable()
    {
        // An inactive skill camera has nothing to show, so the window closes itself instead of
        // redirecting the damage board.
        if (SkillCameraLogic.Instance() != null && SkillCameraLogic.Instance().gameObject.activeSelf == false)
        {
            CloseProjection();

            return;
        }

        if (GameManager.CurActiveScene != null && SkillCameraLogic.Instance() != null && SkillCameraLogic.Instance().CameraTransform != null)
        {
            GameManager.CurActiveScene.ChangeDamageBoardCameraForSkillCamera(SkillCameraLogic.Instance().CameraTransform);
        }
    }

    /// <summary>
    /// Undoes the redirect from OnEnable whenever the window is hidden or destroyed.
    /// </summary>
    void OnDisable()
    {
        if (GameManager.CurActiveScene != null)
        {
            GameManager.CurActiveScene.ResetDamageBoardCameraForSkillCamera();
        }
    }

    /// <summary>
    /// 打开技能投影
    /// </summary>
    public static void ShowProjection()
    {
        // Opens with no callback; setup happens in Start and OnEnable.
        UIManager.ShowUI(UIInfo.SkillProjection, null);
    }

    /// <summary>
    /// 关闭技能投影
    /// </summary>
    public static void CloseProjection()
    {
        UIManager.CloseUI(UIInfo.SkillProjection);
    }
}
