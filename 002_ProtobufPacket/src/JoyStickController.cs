using UnityEngine;
using Games.LogicObj;

/// <summary>
/// Move stick of the main screen (UIInfo.JoyStick). Dragging the thumb moves the main player in
/// that direction, taken relative to where the camera looks; letting go stops him. A button puts
/// the camera back behind the player.
/// </summary>
public class JoyStickController : UIControllerBase<JoyStickController>
{
    private const float MaxThumbOffset = 60.0f;     // 摇杆最大偏移，UI单位
    private const float MoveStep = 2.0f;            // 每次寻路的前方距离

    public GameObject m_Thumb;
    public GameObject m_ResetCameraBtn;

    private bool m_bPressed = false;
    private Vector2 m_ThumbOffset = Vector2.zero;

    void Awake()
    {
        SetInstance(this);
        UIEventListener listener = UIEventListener.Get(m_Thumb);
        listener.onPress = OnThumbPress;
        listener.onDrag = OnThumbDrag;
    }

    void OnDestroy()
    {
        SetInstance(null);
    }

    void OnDisable()
    {
        ReleaseJoyStick();
    }

    void OnThumbPress(GameObject go, bool bPressed)
    {
        if (bPressed)
        {
            m_bPressed = true;
        }
        else
        {
            ReleaseJoyStick();
        }
    }

    void OnThumbDrag(GameObject go, Vector2 delta)
    {
        if (!m_bPressed)
        {
            return;
        }
        m_ThumbOffset += delta;
        if (m_ThumbOffset.magnitude > MaxThumbOffset)
        {
            m_ThumbOffset = m_ThumbOffset.normalized * MaxThumbOffset;
        }
        m_Thumb.transform.localPosition = new Vector3(m_ThumbOffset.x, m_ThumbOffset.y, 0);
    }

    void Update()
    {
        Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
        if (!m_bPressed || m_ThumbOffset == Vector2.zero || null == mainPlayer || null == Camera.main)
        {
            return;
        }
        // Up on the stick is the camera's forward on the ground.
        Vector3 forward = Camera.main.transform.forward;
        forward.y = 0;
        forward = forward.normalized;
        Vector3 right = new Vector3(forward.z, 0, -forward.x);
        Vector2 dir = m_ThumbOffset.normalized;
        Vector3 moveDir = forward * dir.y + right * dir.x;
        mainPlayer.MoveTo(mainPlayer.Position + moveDir * MoveStep);
    }

    /// <summary>
    /// Lets go of the stick: the thumb returns to the middle and the player stops.
    /// </summary>
    public void ReleaseJoyStick()
    {
        bool bWasMoving = m_bPressed && m_ThumbOffset != Vector2.zero;
        m_bPressed = false;
        m_ThumbOffset = Vector2.zero;
        m_Thumb.transform.localPosition = Vector3.zero;
        if (bWasMoving && null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.StopMove();
        }
    }

    public void ShowRestCameraBtn(bool bShow)
    {
        m_ResetCameraBtn.SetActive(bShow);
    }

    public void OnClickResetCamera()
    {
        if (null != ObjManager.MainPlayer && null != ObjManager.MainPlayer.CameraController)
        {
            ObjManager.MainPlayer.CameraController.StartCameraReset(false);
        }
    }
}
