/////////////////////////////////////////////////////////////////////
//功能：控制施法进度条UI的显示
/////////////////////////////////////////////////////////////////////

using UnityEngine;

/// <summary>
/// Singleton progress bar. Static Show packs the request and UIManager opens the window and calls
/// OnShow, which seeds the bar. Update then advances the bar each frame until it fills or empties,
/// then fires the callback and closes the window.
/// </summary>
public class SkillProgressController : MonoBehaviour
{
    /// <summary>
    /// Callback run once when the bar reaches its end, before the window is closed.
    /// </summary>
    public delegate void OnProgressOver();

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance() returns null while the window is not
    /// loaded.
    /// </summary>
    private static SkillProgressController m_Instance = null;
    public static SkillProgressController Instance()
    {
        return m_Instance;
    }

    //进度条显示样式类型
    public enum SHOWTYPE
    {
        TYPE_LEFT2RIGHT = 0,							//从0->100%长条  普通点击按钮使用
        TYPE_RIGHT2LEFT = 1,							//从100%->0长条  普通点击按钮使用
        TYPE_LEFT2RIGHT_FORSKILL = 2,					//从0->100%长条  释放技能使用
        TYPE_RIGHT2LEFT_FORSKILL = 3,					//从100%->0长条  释放技能使用
    }

    //进度条
    public UISprite m_Progress;
    //进度条头部
    public GameObject m_ProgressHead;
    //进度条文字
    public UILabel m_TextLabel;

	/// <summary>
	/// Gate for Update. It is set only at the end of OnShow and cleared when the bar completes, so
	/// the callback fires once per Show.
	/// </summary>
	private bool m_Go;
	//进度时间
	private float m_fTime;
	//开始时间
	private float m_fBeginTime;
    //显示类型  0:0->100%  1:100%->0  2:0->100%放技能  3:100%->0放技能
    private int m_showType = -1;
	//回调
	private OnProgressOver m_delProgressOver;

	void Awake()
	{
        m_Instance = this;
	}

    void OnDestroy()
    {
        m_Instance = null;
    }
	
	void Update()
	{
		if (!m_Go)
		{
			return;
		}

        // A zero time would divide by zero below; Show already rejects non-positive times.
        if (m_fTime <= 0)
        {
            return;
        }

        // Types 0 and 2 fill upward. With m_fTime 2 and 1 second elapsed, fillAmount is 0.5 and
        // the head sits at half the sprite width.
        if (m_showType == 0 || m_showType == 2)
		{
			m_Progress.fillAmount = (Time.time - m_fBeginTime) / m_fTime;
            m_Instance.m_ProgressHead.transform.localPosition = new Vector3(m_Progress.fillAmount * m_Progress.width, 0, 0);
            // The elapsed ratio passes 1 on the first frame after the time is up. Completion stops
            // the bar, runs the callback, then closes the window.
            if (m_Progress.fillAmount >= 1.0f)
            {
                m_Go = false;
                if (m_delProgressOver != null)
                    m_delProgressOver();

                UIManager.CloseUI(UIInfo.SkillProgress);
            }
        }
        else if (m_showType == 1 || m_showType == 3)
        {
            // Types 1 and 3 mirror this: the same 1 of 2 seconds gives 1 - 0.5 = 0.5, and the bar
            // reaches 0 or below when the time runs out.
            m_Progress.fillAmount = 1.0f - (Time.time - m_fBeginTime) / m_fTime;
            m_Instance.m_ProgressHead.transform.localPosition = new Vector3(m_Progress.fillAmount * m_Progress.width, 0, 0);
            if (m_Progress.fillAmount <= 0)
			{
				m_Go = false;
				if (m_delProgressOver != null)
					m_delProgressOver();

                UIManager.CloseUI(UIInfo.SkillProgress);
			}	
        }
	}

	public void CloseProgress()
	{
        UIManager.CloseUI(UIInfo.SkillProgress);
	}

    /// <summary>
    /// Carries Show's arguments through UIManager.ShowUI as the opaque param that OnShow casts
    /// back.
    /// </summary>
    private class ProgressInfo
    {
        public int _ProgressType;
        public string _ProgressText;
        public float _ProgressTime;
        public OnProgressOver _delProgressOver;

        public ProgressInfo(int nType, float fTime, string strText, OnProgressOver delFunc = null)
        {
            _ProgressType = nType;
            _ProgressTime = fTime;
            _delProgressOver = delFunc;
            _ProgressText = strText;
        }
    }
	
	/// <summary>
	/// Non-positive times are dropped here, so the window is never opened for them.
	/// </summary>
	public static void Show(float fTime, int showType, string strText = "", OnProgressOver delFunc = null)
    {
        if (fTime <= 0)
        {
            return;
        }

        ProgressInfo _info = new ProgressInfo(showType, fTime, strText, delFunc);

        UIManager.ShowUI(UIInfo.SkillProgress, OnShow, _info);
    }

    /// <summary>
    /// A failed load, a missing instance or a param of another type leaves the bar untouched and
    /// not running.
    /// </summary>
    public static void OnShow(bool bSuccess, object param)
    {
        if (!bSuccess)
        {
            return;
        }

        if (Instance() == null)
        {
            return;
        }

        if (param == null)
        {
            return;
        }

        ProgressInfo info = param as ProgressInfo;
        if (info == null)
        {
            return;
        }

		m_Instance.m_showType = info._ProgressType;
		m_Instance.m_fTime = info._ProgressTime;;
		// The start time is taken when the window is ready, not when Show was called, so loading
		// time does not eat into the progress.
		m_Instance.m_fBeginTime = Time.time;
        m_Instance.m_TextLabel.text = info._ProgressText;

        // For the skill types, the bar closes at once when the main player has a SkillLogic but no
        // current skill data. A missing player or a missing SkillLogic lets it proceed.
        if (m_Instance.m_showType == (int)SHOWTYPE.TYPE_LEFT2RIGHT_FORSKILL || m_Instance.m_showType == (int)SHOWTYPE.TYPE_RIGHT2LEFT_FORSKILL)
        {
            if (ObjManager.MainPlayer != null)
            {
                if (ObjManager.MainPlayer.SkillLogic != null)
                {
                    if (ObjManager.MainPlayer.SkillLogic.CurSkillBaseData == null)
                    {
                        Instance().CloseProgress();
                        return;
                    }
                }
            }
        }

        // Resets the bar and head to the starting end so the first frame does not show leftovers
        // from a previous run.
        if (m_Instance.m_showType == (int)SHOWTYPE.TYPE_LEFT2RIGHT || m_Instance.m_showType == (int)SHOWTYPE.TYPE_LEFT2RIGHT_FORSKILL)
		{
			m_Instance.m_Progress.fillAmount = 0f;
			m_Instance.m_ProgressHead.transform.localPosition = Vector3.zero;
		}
        else if (m_Instance.m_showType == (int)SHOWTYPE.TYPE_RIGHT2LEFT || m_Instance.m_showType == (int)SHOWTYPE.TYPE_RIGHT2LEFT_FORSKILL)
        {
            m_Instance.m_Progress.fillAmount = 1f;
            m_Instance.m_ProgressHead.transform.localPosition = new Vector3(m_Instance.m_Progress.width, 0, 0);
        }

        // Setting m_Go before the callback is stored is harmless, since Update only advances the
        // bar on a later frame once every field above is ready.
        m_Instance.m_Go = true;
		m_Instance.m_delProgressOver = info._delProgressOver;
    }
}
