/*
 * Push-to-talk voice button. Pressing starts platform speech recording, shows the recording
 * window, schedules an automatic stop after VoiceTimeMax seconds, and tells each open chat view to
 * stop playing voice. Releasing cancels the recording if the touch moved up by more than
 * CancelVoiceDis, and stops it otherwise. m_IsRecording makes a second press or a release without
 * a recording do nothing. When m_AutoLogic is false, touches only record positions and other code
 * must drive HandleOnPress.
 */
using UnityEngine;

public class SpeakVoiceBtn : MonoBehaviour
{
    [HideInInspector]
    public bool m_AutoLogic = true;   //自动逻辑, 此时自动计算是否右滑取消发送
    const int VoiceTimeMax = 10;      //10秒自动停止录音
    const int CancelVoiceDis = 50;    //取消录音距离

    public GameObject m_VoiceWindow;
    Vector2 m_SpeakPressPos = new Vector2();
    Vector2 m_SpeakReleasePos = new Vector2();
    /// <summary>
    /// This optional callback is set by Init and called only when a recording is cancelled, never
    /// on a normal stop.
    /// </summary>
    OnVoiceCancel m_delVoiceCancel;

    bool m_IsRecording = false;
    public bool IsRecording { get { return m_IsRecording; } }

    public void Init(OnVoiceCancel delVoiceCancel = null)
    {
        m_VoiceWindow.SetActive(false);
        m_SpeakPressPos = new Vector2();
        m_IsRecording = false;
        m_delVoiceCancel = delVoiceCancel;
    }

    /// <summary>
    /// Both positions are recorded before the m_AutoLogic check, so an outside caller of
    /// HandleOnPress still gets a valid cancel distance.
    /// </summary>
    private void OnPress(bool press)
    {
        if (press)
            m_SpeakPressPos = UICamera.currentTouch.pos;
        else
            m_SpeakReleasePos = UICamera.currentTouch.pos;

        if (!m_AutoLogic)
            return;

        HandleOnPress(press);
    }

    /// <summary>
    /// 驱动Btn接口
    /// </summary>
    /// <param name="press"></param>
    public void HandleOnPress(bool press)
    {
        if (press)
            BtnPress();
        else
            BtnRelease();
    }

    /// <summary>
    /// 按下语音
    /// </summary>
    private void BtnPress()
    {
        if (m_IsRecording)
            return;

        PlatformHelper.SougouSpeechStartRecording();

        {
            m_VoiceWindow.SetActive(true);
            // Invoke takes its delay in seconds, so the countdown fires after 10 seconds unless a
            // stop or cancel calls CancelInvoke first.
            Invoke("VoiceCountDown", VoiceTimeMax);
            m_IsRecording = true;

            //停止当前播放的语音
            if (ChatInfoController.Instance() != null)
                ChatInfoController.Instance().HandlePlayVoiceChatFinish();

            if (ChatFrameController.Instance() != null)
                ChatFrameController.Instance().HandlePlayVoiceChatFinish();

            if (LoudSpeakerWindow.Instance() != null)
                LoudSpeakerWindow.Instance().HandlePlayVoiceChatFinish();

            if (RelationController.Instance() != null)
                RelationController.Instance().HandlePlayVoiceChatFinish();

            if (ChatRoomChatController.Instance() != null)
                ChatRoomChatController.Instance().HandlePlayVoiceChatFinish();
        }
    }

    /// <summary>
    /// 10秒钟倒记时
    /// </summary>
    private void VoiceCountDown()
    {
        VoiceStop();
    }

    private void BtnRelease()
    {
        if (!m_IsRecording)
            return;

        // This compares the upward movement in touch coordinates. For example, a press at y 100
        // released at y 160 moves 60 > 50 and cancels, while a release at y 140 moves 40 and
        // stops.
        if (m_SpeakReleasePos.y - m_SpeakPressPos.y > CancelVoiceDis)
        {
            VoiceCancel();
            Utils.CentreNotice(5215, false);//游戏内中央提示: 您取消了录音
        }
        else
        {
            VoiceStop();
            Utils.CentreNotice(5891, false);//游戏内中央提示: 您结束了录音
        }
    }

    /// <summary>
    /// 语音停止
    /// </summary>
    public void VoiceStop()
    {
        if (ChatInfoController.Instance() != null)
            ChatInfoController.Instance().HandleSpeakVoiceBtnVoiceStop();

        // Cancelling the pending Invoke keeps the timer from calling VoiceStop again after a
        // manual stop.
        CancelInvoke("VoiceCountDown");
        PlatformHelper.SougouSpeechStopRecording();
        // VoiceStop has no m_IsRecording check, so the timer or an outside caller runs the whole
        // stop path whatever the state.
        if (m_VoiceWindow)
            m_VoiceWindow.SetActive(false);
        m_IsRecording = false;
    }

    /// <summary>
    /// 语音取消, 废弃掉
    /// </summary>
    public void VoiceCancel()
    {
        if (ChatInfoController.Instance() != null)
            ChatInfoController.Instance().HandleSpeakVoiceBtnVoiceCancel();

        CancelInvoke("VoiceCountDown");
        PlatformHelper.SougouSpeechCancelRecording();
        m_VoiceWindow.SetActive(false);
        m_IsRecording = false;
        // The callback fires after recording has already been cancelled and the flag cleared.
        if (m_delVoiceCancel != null)
            m_delVoiceCancel();
    }

    // 语音取消代理
    public delegate void OnVoiceCancel();
}
