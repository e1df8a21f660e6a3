/*
 * Queues and shows modal message boxes in the single MessageBox window. Each static Open* call
 * builds a BoxData through NewBox, which also uses up any one-shot custom button texts, and passes
 * it to Open. Open either queues the box in s_WaitingBoxes or asks UIManager to show the window,
 * whose callback hands the data to Show on the live instance. Update then runs countdowns and
 * wait-box timeouts, timed from the moment the box was shown. Each click, countdown end or timeout
 * goes through Close, which clears m_Data, closes the window and opens the oldest queued box; the
 * box's delegate is read before Close and run after it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The message box window (UIInfo.MessageBox): text, title and up to three buttons (OK, Cancel and a
/// "dynamic" third one), optionally with a countdown; or a wait box without buttons that times out.
/// The static Open* calls show the window and fill it. A box of lower priority than the one on
/// screen waits until that one closes; otherwise the new box replaces it.
/// </summary>
public class MessageBoxController : MonoBehaviour
{
    public delegate void OnOKClick();
    public delegate void OnCancelClick();
    public delegate void OnDynamicClick();
    public delegate void OnWaitTimeOut();

    public enum PASSWORD
    {
        INVALID = -1,
    }

    // FIRST is the highest.
    public enum PRIORITY
    {
        FIRST = 1,
        SECOND = 2,
        THIRD = 3,
    }

    enum BoxType
    {
        OK,
        OK_CANCEL,
        OK_CANCEL_DYNAMIC,
        WAIT,
    }

    /// <summary>
    /// One box request, built by NewBox and held in m_Data while it is on screen; queued requests
    /// wait in s_WaitingBoxes until shown.
    /// </summary>
    class BoxData
    {
        public BoxType type;
        public string text = string.Empty;
        public string title = string.Empty;
        public string okText = string.Empty;
        public string cancelText = string.Empty;
        public string dynamicText = string.Empty;
        public OnOKClick delOK;
        public OnCancelClick delCancel;
        public OnDynamicClick delDynamic;
        public OnCancelClick delCountDownOver;
        public OnWaitTimeOut delWaitTimeOut;
        public PRIORITY priority = PRIORITY.FIRST;
        public int countDown;               // seconds, 0 for none
        public bool countDownOnOK;          // the countdown runs on the OK button instead of Cancel
        public bool okEnabledAfterCountDown; // OK stays disabled until the countdown ends
        public float waitTimeOut;
        public float waitShowDelay;
    }

    public UILabel m_LabelText;
    public UILabel m_LabelTitle;
    public UIButton m_ButtonOK;
    public UIButton m_ButtonCancel;
    public UIButton m_ButtonDynamic;
    public UILabel m_LabelOK;
    public UILabel m_LabelCancel;
    public UILabel m_LabelDynamic;
    public GameObject m_WaitObj;
    public GameObject m_BoxObj;

    private static MessageBoxController m_Instance = null;
    public static MessageBoxController Instance()
    {
        return m_Instance;
    }

    /// <summary>
    /// One-shot texts: NewBox copies them into the next box it builds and resets both to empty, so
    /// they never reach a second box.
    /// </summary>
    private static string s_CustomOKText = string.Empty;
    private static string s_CustomCancelText = string.Empty;
    /// <summary>
    /// Boxes of lower priority than the one on screen, oldest first; Close opens them one at a time
    /// through ShowNextWaiting.
    /// </summary>
    private static List<BoxData> s_WaitingBoxes = new List<BoxData>();

    /// <summary>
    /// Null when no box is live; Update and every click handler return at once on null, so a late
    /// click after Close does nothing.
    /// </summary>
    private BoxData m_Data = null;
    /// <summary>
    /// Time.time when Show ran, so a queued box's countdown and wait delay count from when it
    /// appears, not from its Open call.
    /// </summary>
    private float m_OpenTime = 0f;

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        // Clears the static only when it still points here, so destroying an older copy cannot
        // unregister a newer one that already ran Awake.
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    /// <summary>
    /// The button texts for the next box opened; empty strings go back to the usual texts.
    /// </summary>
    public static void SetCustomButtonText(string okText, string cancelText)
    {
        s_CustomOKText = okText ?? string.Empty;
        s_CustomCancelText = cancelText ?? string.Empty;
    }

    static string DicText(int id)
    {
        // A negative id gives an empty string, which is how the default titleId of -1 means no
        // title.
        return id >= 0 ? StrDictionary.GetDicByID(id) : string.Empty;
    }

    public static void OpenOKBox(int textId, int titleId = -1, OnOKClick delOK = null, PASSWORD pwType = PASSWORD.INVALID)
    {
        OpenOKBox(DicText(textId), DicText(titleId), delOK, pwType);
    }

    public static void OpenOKBox(string text, string title = null, OnOKClick delOK = null, PASSWORD pwType = PASSWORD.INVALID)
    {
        BoxData data = NewBox(BoxType.OK, text, title);
        data.delOK = delOK;
        Open(data);
    }

    public static void OpenOKCancelBox(int textId, int titleId = -1, OnOKClick onOkClick = null, OnCancelClick onCancelClick = null, int okTextId = -1, int cancelTextId = -1, PASSWORD pwType = PASSWORD.INVALID)
    {
        OpenOKCancel(DicText(textId), DicText(titleId), onOkClick, onCancelClick, okTextId, cancelTextId, PRIORITY.FIRST);
    }

    public static void OpenOKCancelBox(int textId, PRIORITY priority, OnOKClick onOkClick, OnCancelClick onCancelClick, int okTextId = -1, int cancelTextId = -1, PASSWORD pwType = PASSWORD.INVALID)
    {
        // This priority overload always leaves the title empty.
        OpenOKCancel(DicText(textId), string.Empty, onOkClick, onCancelClick, okTextId, cancelTextId, priority);
    }

    static void OpenOKCancel(string text, string title, OnOKClick onOkClick, OnCancelClick onCancelClick, int okTextId, int cancelTextId, PRIORITY priority)
    {
        BoxData data = NewBox(BoxType.OK_CANCEL, text, title);
        data.delOK = onOkClick;
        data.delCancel = onCancelClick;
        data.priority = priority;
        // A text id given here wins over any custom text NewBox copied in; an id of -1 keeps that
        // copied text.
        if (okTextId >= 0)
        {
            data.okText = DicText(okTextId);
        }
        if (cancelTextId >= 0)
        {
            data.cancelText = DicText(cancelTextId);
        }
        Open(data);
    }

    public static void OpenOKCancelBox(string text, string title, OnOKClick onOkClick = null, OnCancelClick onCancelClick = null, PASSWORD pwType = PASSWORD.INVALID)
    {
        BoxData data = NewBox(BoxType.OK_CANCEL, text, title);
        data.delOK = onOkClick;
        data.delCancel = onCancelClick;
        Open(data);
    }

    /// <summary>
    /// An OK/Cancel box that closes by itself after nCountDown seconds, calling delCountDownOver.
    /// </summary>
    public static void OpenOKCancelCountDownBox(string text, string title, OnOKClick delOK, OnCancelClick delCancel, OnCancelClick delCountDownOver, int nCountDown, bool bCountDownOnOK = false, PASSWORD pwType = PASSWORD.INVALID)
    {
        BoxData data = NewBox(BoxType.OK_CANCEL, text, title);
        data.delOK = delOK;
        data.delCancel = delCancel;
        data.delCountDownOver = delCountDownOver;
        // A countdown of zero or less turns the timer off, so the box then waits for a click and
        // never closes by itself.
        data.countDown = nCountDown;
        data.countDownOnOK = bCountDownOnOK;
        Open(data);
    }

    public static void OpenOKCancelCountDownBox(int textId, int titleId, OnOKClick delOK, OnCancelClick delCancel, OnCancelClick delCountDownOver, int nCountDown, bool bCountDownOnOK = false, PASSWORD pwType = PASSWORD.INVALID)
    {
        OpenOKCancelCountDownBox(DicText(textId), DicText(titleId), delOK, delCancel, delCountDownOver, nCountDown, bCountDownOnOK, pwType);
    }

    /// <summary>
    /// An OK/Cancel box whose OK button can be pressed only after nCountDown seconds; with
    /// bShowCountDown the seconds left show on the OK button.
    /// </summary>
    public static void OpenOKCancelCountDownEnableBox(string text, string title, OnOKClick delOK, OnCancelClick delCancel, int nCountDown, bool bShowCountDown)
    {
        BoxData data = NewBox(BoxType.OK_CANCEL, text, title);
        data.delOK = delOK;
        data.delCancel = delCancel;
        data.countDown = nCountDown;
        // When bShowCountDown is false the seconds still show, but on the Cancel label, since
        // UpdateButtonTexts puts them on Cancel whenever countDownOnOK is false.
        data.countDownOnOK = bShowCountDown;
        data.okEnabledAfterCountDown = true;
        Open(data);
    }

    public static void OpenOKCancelDynamicBox(string text, string title, string dynamicText, OnDynamicClick delDynamic, OnOKClick delOK, OnCancelClick delCancel, PASSWORD pwType = PASSWORD.INVALID)
    {
        BoxData data = NewBox(BoxType.OK_CANCEL_DYNAMIC, text, title);
        data.dynamicText = dynamicText ?? string.Empty;
        data.delDynamic = delDynamic;
        data.delOK = delOK;
        data.delCancel = delCancel;
        Open(data);
    }

    /// <summary>
    /// A box without buttons shown fShowDelay seconds from now; after fTimeOut seconds it closes and
    /// calls delTimeOut. Close() ends it earlier.
    /// </summary>
    public static void OpenWaitBox(int textId, int titleId, float fTimeOut, float fShowDelay, OnWaitTimeOut delTimeOut, PASSWORD pwType = PASSWORD.INVALID)
    {
        // Both delays count from when Show runs; with a timeout shorter than the show delay the
        // box closes before its visible part ever appears.
        BoxData data = NewBox(BoxType.WAIT, DicText(textId), DicText(titleId));
        data.waitTimeOut = fTimeOut;
        data.waitShowDelay = fShowDelay;
        data.delWaitTimeOut = delTimeOut;
        Open(data);
    }

    /// <summary>
    /// Pays nCost silver: with enough silver delOK runs at once; when silver alone is short but
    /// silver and gold together cover it, a box asks to pay the gap in gold (100 silver a gold);
    /// when the gold is short too, a notice is shown and delCancel runs.
    /// </summary>
    public static void TryCostSilver(long nCost, OnOKClick delOK, OnCancelClick delCancel)
    {
        long nSilver = GameManager.PlayerDataPool.GetMoney_SilverCoin();
        if (nSilver < nCost && GameManager.PlayerDataPool.GetMoney_TotalAvailableSilverCoin() >= nCost)
        {
            long nDelta = nCost - nSilver;
            // Rounds the gap up to whole gold: a cost of 1250 with 1000 silver gives a gap of 250,
            // and 250 % 100 is 50, so 2 + 1 = 3 gold; a gap of 300 gives exactly 3.
            long nNeedGold = (nDelta % 100 == 0) ? (nDelta / 100) : (nDelta / 100 + 1);
            if (nNeedGold <= GameManager.PlayerDataPool.GetMoney_GoldCoin())
            {
                // The dictionary string gets the gold needed and its silver value, e.g. 3 and 300.
                OpenOKCancelBox(StrDictionary.GetClientDictionaryString("#{394}", nNeedGold, nNeedGold * 100), string.Empty, delOK, delCancel);
            }
            else
            {
                Utils.CentreNotice(149);
                if (null != delCancel)
                {
                    delCancel();
                }
            }
            return;
        }
        if (null != delOK)
        {
            delOK();
        }
    }

    /// <summary>
    /// Closes the box on screen without calling any of its delegates.
    /// </summary>
    public static void Close()
    {
        if (null != m_Instance)
        {
            // Dropping the data first makes Open below see no live box, so the next queued box is
            // shown instead of queued again.
            m_Instance.m_Data = null;
        }
        UIManager.CloseUI(UIInfo.MessageBox);
        ShowNextWaiting();
    }

    static BoxData NewBox(BoxType type, string text, string title)
    {
        BoxData data = new BoxData();
        data.type = type;
        data.text = text ?? string.Empty;
        data.title = title ?? string.Empty;
        // An empty okText or cancelText later leaves that button's label as it already is, since
        // UpdateButtonTexts skips empty strings.
        data.okText = s_CustomOKText;
        data.cancelText = s_CustomCancelText;
        s_CustomOKText = string.Empty;
        s_CustomCancelText = string.Empty;
        return data;
    }

    static void Open(BoxData data)
    {
        // A smaller PRIORITY number ranks higher, so the new box waits only when the box on screen
        // has a strictly smaller number; an equal or higher-ranked box replaces it, and with the
        // default FIRST on both sides the newer box replaces the older.
        if (null != m_Instance && null != m_Instance.m_Data && m_Instance.gameObject.activeInHierarchy
            && m_Instance.m_Data.priority < data.priority)
        {
            s_WaitingBoxes.Add(data);
            return;
        }
        // The data rides through ShowUI as the callback parameter; if the window fails to open,
        // OnMessageBoxOpen drops it and nothing is queued.
        UIManager.ShowUI(UIInfo.MessageBox, OnMessageBoxOpen, data);
    }

    static void OnMessageBoxOpen(bool bSuccess, object param)
    {
        if (!bSuccess || null == m_Instance)
        {
            return;
        }
        m_Instance.Show(param as BoxData);
    }

    static void ShowNextWaiting()
    {
        if (s_WaitingBoxes.Count == 0)
        {
            return;
        }
        // Taking the head keeps the queue first in, first out among waiting boxes, whatever their
        // priority.
        BoxData data = s_WaitingBoxes[0];
        s_WaitingBoxes.RemoveAt(0);
        Open(data);
    }

    static void SetText(UILabel label, string text)
    {
        if (null != label)
        {
            label.text = text;
        }
    }

    static void SetButton(UIButton button, bool bShow)
    {
        if (null != button)
        {
            button.gameObject.SetActive(bShow);
        }
    }

    void Show(BoxData data)
    {
        m_Data = data;
        m_OpenTime = Time.time;
        bool bWait = data.type == BoxType.WAIT;
        if (null != m_WaitObj)
        {
            m_WaitObj.SetActive(bWait);
        }
        if (null != m_BoxObj)
        {
            // A wait box with a positive show delay starts with only m_WaitObj visible; Update
            // turns m_BoxObj on once the delay has passed.
            m_BoxObj.SetActive(!bWait || data.waitShowDelay <= 0f);
        }
        SetText(m_LabelText, data.text);
        SetText(m_LabelTitle, data.title);
        SetButton(m_ButtonOK, !bWait);
        SetButton(m_ButtonCancel, data.type == BoxType.OK_CANCEL || data.type == BoxType.OK_CANCEL_DYNAMIC);
        SetButton(m_ButtonDynamic, data.type == BoxType.OK_CANCEL_DYNAMIC);
        if (null != m_ButtonOK)
        {
            // Every Show resets the OK button, so a box of the enable kind starts disabled and all
            // others start enabled.
            m_ButtonOK.isEnabled = !data.okEnabledAfterCountDown;
        }
        SetText(m_LabelDynamic, data.dynamicText);
        UpdateButtonTexts();
    }

    int CountDownLeft()
    {
        // Counts whole seconds only: with countDown 5 and 2.7 s passed, 5 - 2 = 3; the result
        // never goes below 0.
        return Mathf.Max(0, m_Data.countDown - (int)(Time.time - m_OpenTime));
    }

    void UpdateButtonTexts()
    {
        string okText = m_Data.okText;
        string cancelText = m_Data.cancelText;
        if (m_Data.countDown > 0)
        {
            // The seconds are appended to the base text each time, so the label reads e.g. "OK(3)"
            // and never builds up old counts.
            string left = "(" + CountDownLeft() + ")";
            if (m_Data.countDownOnOK)
            {
                okText += left;
            }
            else
            {
                cancelText += left;
            }
        }
        if (!string.IsNullOrEmpty(okText))
        {
            SetText(m_LabelOK, okText);
        }
        if (!string.IsNullOrEmpty(cancelText))
        {
            SetText(m_LabelCancel, cancelText);
        }
    }

    void Update()
    {
        if (null == m_Data)
        {
            return;
        }
        float fPassed = Time.time - m_OpenTime;
        if (m_Data.type == BoxType.WAIT)
        {
            if (null != m_BoxObj && fPassed >= m_Data.waitShowDelay)
            {
                m_BoxObj.SetActive(true);
            }
            // The delegate is copied before Close because Close clears m_Data and may open a
            // queued box; running it afterwards also lets it open a new box itself.
            if (fPassed >= m_Data.waitTimeOut)
            {
                OnWaitTimeOut delTimeOut = m_Data.delWaitTimeOut;
                Close();
                if (null != delTimeOut)
                {
                    delTimeOut();
                }
            }
            return;
        }
        // Boxes without a countdown need no work per frame; their texts were set once in Show.
        if (m_Data.countDown <= 0)
        {
            return;
        }
        UpdateButtonTexts();
        if (CountDownLeft() > 0)
        {
            return;
        }
        // An enable box stays open when its timer ends: OK becomes clickable, and countDown is set
        // to 0 so later frames stop here and the refreshed labels drop the "(0)".
        if (m_Data.okEnabledAfterCountDown)
        {
            if (null != m_ButtonOK)
            {
                m_ButtonOK.isEnabled = true;
            }
            m_Data.countDown = 0;
            UpdateButtonTexts();
            return;
        }
        // Any other countdown box closes itself and runs delCountDownOver; neither OK nor Cancel
        // runs.
        OnCancelClick delOver = m_Data.delCountDownOver;
        Close();
        if (null != delOver)
        {
            delOver();
        }
    }

    public void OnClickOK()
    {
        // Ignores OK on an enable box until its seconds are gone, even if the button was somehow
        // pressed.
        if (null == m_Data || (m_Data.okEnabledAfterCountDown && m_Data.countDown > 0 && CountDownLeft() > 0))
        {
            return;
        }
        // Reading the delegate before Close keeps it even if Close shows a queued box that
        // replaces m_Data.
        OnOKClick delOK = m_Data.delOK;
        Close();
        if (null != delOK)
        {
            delOK();
        }
    }

    public void OnClickCancel()
    {
        if (null == m_Data)
        {
            return;
        }
        OnCancelClick delCancel = m_Data.delCancel;
        Close();
        if (null != delCancel)
        {
            delCancel();
        }
    }

    public void OnClickDynamic()
    {
        if (null == m_Data)
        {
            return;
        }
        OnDynamicClick delDynamic = m_Data.delDynamic;
        Close();
        if (null != delDynamic)
        {
            delDynamic();
        }
    }
}
