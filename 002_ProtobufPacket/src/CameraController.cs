using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Camera of the game scene. It follows the main player (or the object set by SetTrackTransform)
/// and keeps where it stands around the target, so a turn made on CameraTransform stays; a reset
/// brings it back to the default offset.
/// </summary>
public class CameraController : MonoBehaviour
{
    private const float ResetSpeed = 5.0f;          // 复位速度
    private const float EndSceneAnimTime = 2.0f;    // 切场景拉远动画时长，单位秒
    private const float EndSceneAnimFar = 1.5f;     // 拉远倍数

    public Vector3 m_DefaultOffset = new Vector3(0.0f, 10.0f, -10.0f);

    private Transform m_TrackTransform = null;
    private bool m_bHaveLastTarget = false;
    private Vector3 m_LastTargetPos = Vector3.zero;
    private bool m_bResetting = false;
    private bool m_bPlayEndAnim = false;
    private float m_fEndAnimStartTime = 0.0f;
    private Vector3 m_EndAnimStartOffset = Vector3.zero;

    public Transform CameraTransform
    {
        get { return transform; }
    }

    /// <summary>
    /// Back to following the main player from the default offset, e.g. after the player was placed.
    /// </summary>
    public void InitCameraController()
    {
        m_TrackTransform = null;
        m_bResetting = false;
        m_bPlayEndAnim = false;
        m_bHaveLastTarget = false;
        UpdateCamera();
    }

    public void SetTrackTransform(Transform trackTransform)
    {
        m_TrackTransform = trackTransform;
        m_bHaveLastTarget = false;
        UpdateCamera();
    }

    /// <summary>
    /// Brings the camera back behind the target: at once, or smoothly over the next frames.
    /// </summary>
    public void StartCameraReset(bool bImmediately)
    {
        if (bImmediately)
        {
            m_bResetting = false;
            m_bHaveLastTarget = false;
            UpdateCamera();
        }
        else
        {
            m_bResetting = true;
        }
    }

    /// <summary>
    /// Pulls the camera away from the player when the scene is left, starting after fDelayTime;
    /// returns the seconds until the animation ends.
    /// </summary>
    public float PlayEndSceneAnimation(float fDelayTime)
    {
        m_bPlayEndAnim = true;
        m_fEndAnimStartTime = Time.time + fDelayTime;
        m_EndAnimStartOffset = Vector3.zero;
        return fDelayTime + EndSceneAnimTime;
    }

    Transform GetTarget()
    {
        if (null != m_TrackTransform)
        {
            return m_TrackTransform;
        }
        if (null != ObjManager.MainPlayer)
        {
            return ObjManager.MainPlayer.ObjTransform;
        }
        return null;
    }

    void LateUpdate()
    {
        UpdateCamera();
    }

    void UpdateCamera()
    {
        Transform target = GetTarget();
        if (null == target)
        {
            return;
        }
        Vector3 offset = m_bHaveLastTarget ? transform.position - m_LastTargetPos : m_DefaultOffset;
        if (m_bResetting)
        {
            offset = Vector3.Lerp(offset, m_DefaultOffset, Time.deltaTime * ResetSpeed);
            if ((offset - m_DefaultOffset).magnitude < 0.01f)
            {
                offset = m_DefaultOffset;
                m_bResetting = false;
            }
        }
        if (m_bPlayEndAnim && Time.time >= m_fEndAnimStartTime)
        {
            if (m_EndAnimStartOffset == Vector3.zero)
            {
                m_EndAnimStartOffset = offset;
            }
            float fRate = (Time.time - m_fEndAnimStartTime) / EndSceneAnimTime;
            offset = Vector3.Lerp(m_EndAnimStartOffset, m_EndAnimStartOffset * EndSceneAnimFar, fRate);
            if (fRate >= 1.0f)
            {
                m_bPlayEndAnim = false;
            }
        }
        transform.position = target.position + offset;
        m_LastTargetPos = target.position;
        m_bHaveLastTarget = true;
    }
}
