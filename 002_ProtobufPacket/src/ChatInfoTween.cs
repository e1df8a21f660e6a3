/*
 * Slides the two panes of a chat panel, a main body and a function window, between fixed resting
 * positions using NGUI TweenPosition. Each pane's current position is tracked in its own enum
 * field. Every handler reads those states, sets the tween's from and to to the matching cached
 * positions, replays the tween from its start, and then stores the new state. OnEnable must run
 * first: it publishes the static instance, plays the opening tweens, resets both states to Normal,
 * and computes every position from the logic screen height and the background sprite heights.
 * OnCloseClick reverses the opening tweens, and OnOpenTweenOver then closes the UI.
 */
using UnityEngine;
using Games;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Chat;
using ProtobufPacket;

public class ChatInfoTween : MonoBehaviour
{
    #region 状态参数
    /// <summary>
    /// 功能窗口状态
    /// </summary>
    public enum FunctionWindowState{
        Normal,         // 普通状态
        MainModule,     // 功能界面
        LoudSpeaker,    // 大喇叭功能
    };
    /// <summary>
    /// 主窗口体状态
    /// </summary>
    public enum MainModuleState{
        Normal,         // 普通状态
        Function,       // 功能状态
        Keyboard,       // 键盘状态
    };
    #endregion

    #region 内部参数
    //键盘上移之后高度
    private const float KeyboardHeightRefix = 1.2f;
    #endregion

    #region 内部参数
    //主界面停留位置
    private Vector3 MainPos_Normal = new Vector3();
    /// <summary>
    /// These cached positions are zero until OnEnable computes them, so tweens played before that
    /// would target the origin.
    /// </summary>
    private Vector3 MainPos_Function = new Vector3();
    private Vector3 MainPos_KeyBoard = new Vector3();

    //功能界面停留位置
    private Vector3 FunctionPos_Normal = new Vector3();
    private Vector3 FunctionPos_MainModule = new Vector3();
    private Vector3 FunctionPos_LoudSpeaker = new Vector3();
    #endregion

    #region 参数
    //大喇叭Tween
    public TweenPosition m_Open_LoudSpeaker;
    //主界面Tween
    public TweenPosition m_Open_Main;
    //主窗口体Tween
    public TweenPosition m_MainModuleTween;
    //功能窗口Tween
    public TweenPosition m_FunctionWindowTween;
    //功能窗口Box
    public BoxCollider m_FunctionWindowBox;
    //主窗口体整个背景
    public UISprite m_MainModuleBG;
    //功能窗口整个背景
    public UISprite m_FunctionWindowBG;

    /// <summary>
    /// True from OnEnable until OnCloseClick. OnOpenTweenOver reads it to decide whether to close
    /// the UI.
    /// </summary>
    private bool m_bOpen = false;
    //主窗口体状态
    private MainModuleState m_MainModuleState = MainModuleState.Normal;
    //功能窗口状态
    private FunctionWindowState m_FunctionState = FunctionWindowState.Normal;

    /// <summary>
    /// Read-only view of the function window state for other classes. It is changed only by this
    /// class's handlers.
    /// </summary>
    public FunctionWindowState FunctionState { get { return m_FunctionState; } }
    #endregion

    #region 外部函数
    //接口
    private static ChatInfoTween m_Instance = null;
    /// <summary>
    /// Returns null while the component is disabled, so callers have to check before use.
    /// </summary>
    public static ChatInfoTween Instance()
    {
        return m_Instance;
    }

    //初始化
    private void OnEnable()
    {
        // Set here and cleared in OnDisable, so Instance() is non-null only while this panel is
        // enabled.
        m_Instance = this;
        m_bOpen = true;
        m_Open_LoudSpeaker.PlayForward();
        m_Open_Main.PlayForward();

        m_MainModuleState = MainModuleState.Normal;
        m_FunctionState = FunctionWindowState.Normal;
        // The function window collider starts disabled. It is enabled only when the window is
        // opened into the MainModule state.
        m_FunctionWindowBox.enabled = false;

        //计算位置
        MainPos_Normal = new Vector3(0.0f, 0.0f, 0.0f);
        // This simplifies to half the main background height times 1.2. For example, logic height
        // 720 and background 600 give (360 - 60) * 1.2 = 360, so the body rises 360 units when the
        // keyboard shows.
        MainPos_KeyBoard = new Vector3(0.0f, (UIRootAdapter.GetLogicHeight() / 2.0f - (UIRootAdapter.GetLogicHeight() - m_MainModuleBG.height) / 2.0f) * KeyboardHeightRefix, 0.0f);
        // This lifts the body by the function window height minus the margin around the main
        // background. For example, function height 200, logic height 720 and main background 600
        // give 200 - 60 = 140.
        MainPos_Function = new Vector3(0.0f, m_FunctionWindowBG.height - (UIRootAdapter.GetLogicHeight() - m_MainModuleBG.height) / 2.0f, 0.0f);

        // The function window sits centred half its own height below or above the anchor. With
        // height 200, Normal is -100 and MainModule is +100.
        FunctionPos_Normal = new Vector3(0.0f, -m_FunctionWindowBG.height / 2.0f, 0.0f);
        FunctionPos_MainModule = new Vector3(0.0f, m_FunctionWindowBG.height / 2.0f, 0.0f);
        // This holds the same value as FunctionPos_MainModule, so a MainModule-to-LoudSpeaker
        // tween starts and ends at the same point.
        FunctionPos_LoudSpeaker = new Vector3(0.0f, m_FunctionWindowBG.height / 2.0f, 0.0f);

        //初始化位置
        m_MainModuleTween.transform.localPosition = MainPos_Normal;
        // Positions are set directly rather than tweened, so the panel always reopens at rest
        // whatever state it was closed in.
        m_FunctionWindowTween.transform.localPosition = FunctionPos_Normal;

        //设置Tween起始位置
        m_FunctionWindowTween.from = FunctionPos_Normal;
    }

    /// <summary>
    /// Clears the static reference so Instance() gives null after the panel is disabled.
    /// </summary>
    private void OnDisable()
    {
        m_Instance = null;
    }

    //关闭界面Tween结束之后
    public void OnOpenTweenOver()
    {
        // While the panel is still open this call does nothing. Only after OnCloseClick has
        // cleared m_bOpen does it close the ChatInfo UI.
        if (!m_bOpen)
        {
            UIManager.CloseUI(UIInfo.ChatInfo);
        }
    }

    // 点击关闭按钮
    public void OnCloseClick()
    {
        // Cleared before the reverse tweens start, so OnOpenTweenOver knows this is a close.
        m_bOpen = false;
        m_Open_LoudSpeaker.PlayReverse();
        m_Open_Main.PlayReverse();

        //如果功能菜单展开，则闭合
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            // Only the MainModule state is retracted here. A LoudSpeaker function window and a
            // raised main body are left where they are.
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }
    }

    // 点击功能按钮
    public void OnFunctionBtnClick()
    {
        //如果功能菜单关闭，打开功能菜单
        if (m_FunctionState == FunctionWindowState.Normal)
        {
            // ResetToBeginning comes before changing from and to, so PlayForward always runs the
            // new path from its start rather than from where an earlier play stopped.
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_Normal;
            m_FunctionWindowTween.to = FunctionPos_MainModule;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.MainModule;
            // The collider is enabled only in this Normal-to-MainModule transition. Every other
            // transition turns it off.
            m_FunctionWindowBox.enabled = true;

            //如果主界面不是功能UI界面，则打开功能UI界面
            if (m_MainModuleState != MainModuleState.Function)
            {
                // The body moves up from Normal or from Keyboard. The from position is picked to
                // match the current state, so the slide has no jump.
                m_MainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Normal)
                {
                    m_MainModuleTween.from = MainPos_Normal;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    m_MainModuleTween.from = MainPos_KeyBoard;
                }
                m_MainModuleTween.to = MainPos_Function;
                m_MainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Function;
            }
        }
        //如果功能菜单打开，关闭功能菜单
        else if (m_FunctionState == FunctionWindowState.MainModule)
        {
            // A second press on the function button closes the menu. The main body then also
            // returns to Normal from Function or Keyboard.
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;

            //如果主界面是功能UI界面，则打开关闭UI界面
            if (m_MainModuleState != MainModuleState.Normal)
            {
                m_MainModuleTween.ResetToBeginning();
                if (m_MainModuleState == MainModuleState.Function)
                {
                    m_MainModuleTween.from = MainPos_Function;
                }
                if (m_MainModuleState == MainModuleState.Keyboard)
                {
                    m_MainModuleTween.from = MainPos_KeyBoard;
                }
                m_MainModuleTween.to = MainPos_Normal;
                m_MainModuleTween.PlayForward();
                m_MainModuleState = MainModuleState.Normal;
            }
        }
    }

    // 点击语音发送按钮
    public void OnVoiceBtnClick()
    {
        //如果功能菜单打开，关闭功能菜单
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            // Voice input closes an open function menu and lowers the body to Normal. A
            // LoudSpeaker function window is not touched.
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }

        //如果主界面是功能UI界面或者键盘弹出界面，则打开关闭UI界面
        if (m_MainModuleState != MainModuleState.Normal)
        {
            // The from position follows the current state, Function or Keyboard. The Normal case
            // is excluded by the check above.
            m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                m_MainModuleTween.from = MainPos_KeyBoard;
            }
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    // 点击在输入栏，影响视野
    public void OnInputSelect()
    {
        //如果主界面不是键盘弹出界面，则打开键盘弹出界面
        if (m_MainModuleState != MainModuleState.Keyboard)
        {
            // The body is raised to Keyboard first. The function menu is then closed without
            // touching the body, so the body stays raised.
            m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Normal)
            {
                m_MainModuleTween.from = MainPos_Normal;
            }
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
            }
            m_MainModuleTween.to = MainPos_KeyBoard;
            m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Keyboard;
        }

        //如果功能菜单打开，关闭功能菜单
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }
    }

    // 输入栏失去焦点
    public void OnInputDeselect()
    {
        //如果主界面是键盘弹出界面，则打开关闭UI界面
        if (m_MainModuleState == MainModuleState.Keyboard)
        {
            // Acts only from Keyboard. A body in the Function state stays put when the input loses
            // focus.
            m_MainModuleTween.ResetToBeginning();
            m_MainModuleTween.from = MainPos_KeyBoard;
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }
    // 点击空白栏，调整视野
    public void OnChatItemEmptyClick()
    {
        //如果功能菜单打开，关闭功能菜单
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            // Tapping empty chat space closes the function menu and restores the body, the same as
            // OnVoiceBtnClick.
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }

        //如果主界面不是普通界面，则恢复普通界面
        if (m_MainModuleState != MainModuleState.Normal)
        {
            m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                m_MainModuleTween.from = MainPos_KeyBoard;
            }
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }

    /// <summary>
    /// Leaves the LoudSpeaker state only. In any other state this call does nothing.
    /// </summary>
    public void HandleLoudSpeakerNormal()
    {
        if (m_FunctionState == FunctionWindowState.LoudSpeaker)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_LoudSpeaker;
            m_FunctionWindowTween.to = FunctionPos_Normal;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.Normal;
            m_FunctionWindowBox.enabled = false;
        }
    }

    /// <summary>
    /// The Normal branch sets the state to LoudSpeaker before the MainModule check runs, so at most
    /// one of the two branches fires per call.
    /// </summary>
    public void HandleLoudSpeakerFunction()
    {
        if (m_FunctionState == FunctionWindowState.Normal)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_Normal;
            m_FunctionWindowTween.to = FunctionPos_LoudSpeaker;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.LoudSpeaker;
            // Unlike MainModule, the LoudSpeaker state keeps the function window collider
            // disabled.
            m_FunctionWindowBox.enabled = false;
        }
        if (m_FunctionState == FunctionWindowState.MainModule)
        {
            m_FunctionWindowTween.ResetToBeginning();
            m_FunctionWindowTween.from = FunctionPos_MainModule;
            m_FunctionWindowTween.to = FunctionPos_LoudSpeaker;
            m_FunctionWindowTween.PlayForward();
            m_FunctionState = FunctionWindowState.LoudSpeaker;
            m_FunctionWindowBox.enabled = false;
        }

        //如果主界面不是普通界面，则恢复普通界面
        if (m_MainModuleState != MainModuleState.Normal)
        {
            // Entering LoudSpeaker always returns the main body to Normal, from either Function or
            // Keyboard.
            m_MainModuleTween.ResetToBeginning();
            if (m_MainModuleState == MainModuleState.Function)
            {
                m_MainModuleTween.from = MainPos_Function;
            }
            if (m_MainModuleState == MainModuleState.Keyboard)
            {
                m_MainModuleTween.from = MainPos_KeyBoard;
            }
            m_MainModuleTween.to = MainPos_Normal;
            m_MainModuleTween.PlayForward();
            m_MainModuleState = MainModuleState.Normal;
        }
    }
    #endregion
}
