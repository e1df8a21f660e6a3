/*
 * Runs the fishing timing bar: a marker slides along a slider while a highlight zone sits at a
 * random spot. Show opens the UI with a duration and an optional callback, and OnShow, the open
 * callback, resets the marker and computes its per-tick step. FixedUpdate advances the marker each
 * physics tick while m_Go is set. When the marker travels the slider's full width, the attempt
 * fails. DoubleClick succeeds if the marker is inside the zone. Both ways, the same callback runs
 * and the UI closes; only success sets IsHandFish. OnShow and the static Show path use the
 * instance registered in Awake.
 */
using UnityEngine;
using Games.LogicObj;

/// <summary>
/// 钓鱼进度
/// </summary>
public class FishProgress : MonoBehaviour
{
    public UISprite m_HighLight;
    public UISprite m_Progress;
    public UISprite m_Slider;
    public Transform m_Trans;
    /// <summary>
    /// Gates FixedUpdate. OnShow sets it, and reaching the end or a hit in DoubleClick clears it,
    /// so the callback runs at most once per run.
    /// </summary>
    private bool m_Go;

    // 进度条每个100ms角色移动距离
    private float mMoveDis;
    // 进度条移动总距离
    private float mMoveLength;

    public delegate void OnFishProgressOver();
    private OnFishProgressOver m_delProgressOver = null;

    static private FishProgress m_Instance = null;
    static public FishProgress Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }
	
	/// <summary>
	/// Each tick first breaks the collect if the player is fighting or moving, then still advances
	/// the marker by mMoveDis.
	/// </summary>
	void FixedUpdate () 
    {
        if(!m_Go)
        {
            return;
        }

        if (ObjManager.MainPlayer && ObjManager.MainPlayer.AnimLogic)
        {
            if (ObjManager.MainPlayer.IsInCombat || ObjManager.MainPlayer.IsMoving)
            {
                ObjManager.MainPlayer.BreakCollect();   // 不能钓鱼，直接退出进度条
            }
        }

        // 改变摆动条的位移
        Vector3 moveVector = m_Trans.localPosition;
        moveVector.x += mMoveDis;
        m_Trans.localPosition = moveVector;

        mMoveLength += mMoveDis;

        // 移到最大位置则钓鱼失败
        if(mMoveLength >= m_Slider.width)
        {
            // Failure path: the callback gets no result argument. Callers can tell failure apart
            // only because IsHandFish was not set here.
            m_Go = false;
            if (null != m_delProgressOver)
            {
                m_delProgressOver();
            }
            UIManager.CloseUI(UIInfo.FishingProgress);
        }
	}

    public void CloseFishProgress()
    {
        UIManager.CloseUI(UIInfo.FishingProgress);
    }

    /// <summary>
    /// A duration of zero or less opens nothing.
    /// </summary>
    public static void Show(float fTime, OnFishProgressOver delFunc = null)
    {
        if (fTime <= 0)
        {
            return;
        }

        ProgressInfo info = new ProgressInfo(fTime, delFunc);
        UIManager.ShowUI(UIInfo.FishingProgress, OnShow, info);
    }

    /// <summary>
    /// Ignores a failed open, a missing instance or a wrong parameter. The step is the slider width
    /// divided by ten times the duration. Example: width 500 and a 5-second duration give 10 units
    /// per tick, so the end is reached after 50 ticks.
    /// </summary>
    public static void OnShow(bool bSuccess, object param)
    {
        if (!bSuccess)
            return;
        if (m_Instance == null)
            return;
        if (param == null)
            return;

        var data = param as ProgressInfo;
        if (data == null)
            return;

        Vector3 slider = m_Instance.m_Slider.transform.localPosition;
        Vector3 progress = slider;
        // 减去自己宽度的一半，保证从最左边开始
        progress.x -= (m_Instance.m_Progress.width / 2);
        m_Instance.m_Trans.localPosition = progress;
        m_Instance.m_Progress.gameObject.SetActive(true);

        // proTime收到的应该是秒，m_Slider.width是像素宽度
        m_Instance.mMoveDis = m_Instance.m_Slider.width / ( data.mProgressTime * 10);

        m_Instance.m_delProgressOver = data._delProgressOver;

        // 要保证在滑动条中间
        int random = UnityEngine.Random.Range(m_Instance.m_Slider.width/5, m_Instance.m_Slider.width - m_Instance.m_HighLight.width);
        // UnityEngine.Random.Range with ints excludes its maximum. Example: a slider 500 wide and
        // a zone 100 wide give an offset from 100 to 399, so the zone stays inside the slider and
        // off its first fifth.
        slider.x += random;
        slider.y = 0;       // highlight的y坐标是0
        m_Instance.m_HighLight.transform.localPosition = slider;
        m_Instance.m_HighLight.gameObject.SetActive(true);

        m_Instance.m_Go = true;
    }

    /// <summary>
    /// Carries the duration and callback from Show to OnShow through UIManager's object parameter.
    /// </summary>
    class ProgressInfo
    {
        public float mProgressTime;
        public OnFishProgressOver _delProgressOver;
        public ProgressInfo(float fTime, OnFishProgressOver delFunc = null)
        {
            mProgressTime = fTime;
            _delProgressOver = delFunc;
        }
    };


    /// <summary>
    /// The hit point is the progress sprite's x plus half its width. It counts as a catch if it
    /// lies between the zone's x and that x plus the zone's width, both ends included. A miss only
    /// shows a notice and the bar keeps moving.
    /// </summary>
    public void DoubleClick()
    {
        if (ObjManager.MainPlayer == null)
            return;

        float pos = m_Progress.transform.localPosition.x + m_Progress.width / 2;
        float leftX = m_HighLight.transform.localPosition.x;

        // 判断是否钓到鱼
        if (pos >= leftX && pos <= leftX + m_HighLight.width)
        {
            ObjManager.MainPlayer.IsHandFish = true;

			m_Go = false;

            if (null != m_delProgressOver)
            {
                m_delProgressOver();
            }
            UIManager.CloseUI(UIInfo.FishingProgress);
        }
        else
        {
            Utils.CentreNotice("#{3251}");
        }
    }
}
