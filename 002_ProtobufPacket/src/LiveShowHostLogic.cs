/*
 * Drives the host-side panel of a live show room: it fills labels from the room info in
 * GameManager.PlayerDataPool, shows incoming barrage messages on a fixed set of tweened labels,
 * and records host voice. OnEnable registers the static instance and the barrage callback, and
 * OnDisable undoes both and stops any recording. A barrage label counts as a free lane while its
 * text is empty; OnNewBarrage fills it and OnBarrageTweenFinish empties it again. Recording is a
 * press/release pair guarded by m_IsRecording, with a timed Invoke of VoiceCountDown as a fallback
 * stop.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.Chat;

public class LiveShowHostLogic : MonoBehaviour
{
    //最长录音时间
    private const int VoiceTimeMax = 10;

    public UILabel m_RoomNameLabel;
    public UILabel m_HostNameLabel;
    public UILabel m_PresentRoseLabel;
    public UILabel m_PresentEggLabel;
    public UILabel m_RoomHotLabel;
    public TweenPosition[] m_BarrageTween;
    public GameObject m_VoiceWindow;

    private static LiveShowHostLogic m_Instance = null;
    /// <summary>
    /// Returns the enabled panel, or null while it is disabled, since the field is set in OnEnable
    /// and cleared in OnDisable.
    /// </summary>
    static public LiveShowHostLogic Instance()
    {
        return m_Instance;
    }

    
    void OnEnable()
    {
        m_Instance = this;
        UpdateData();

        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            // Must be balanced by the removal in OnDisable; otherwise the pool's delegate keeps a
            // reference and calls OnNewBarrage on a disabled panel.
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged += OnNewBarrage;
        }
    }

    void OnDisable()
    {
        m_Instance = null;

        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged -= OnNewBarrage;
        }

        // Stops a recording still in progress and cancels its pending timeout when the panel
        // closes.
        VoiceCountDown();
    }

    public void OnNewBarrage(Barrage barrage)
    {
        if (barrage == null)
        {
            return;
        }
        
        // Takes the first lane whose label text is empty; with three lanes where lanes 0 and 1 are
        // still moving, the message goes to lane 2. When every lane is busy the barrage is
        // dropped, not queued.
        for (int i = 0; i < m_BarrageTween.Length; ++i)
        {
            if (null != m_BarrageTween[i] && null != m_BarrageTween[i].gameObject)
            {
                UILabel label = m_BarrageTween[i].gameObject.GetComponent<UILabel>();
                if (null != label && label.text == string.Empty)
                {
                    // The content is resolved as a server dictionary format string first and then
                    // passed through the chat filter before display.
                    string content = StrDictionary.GetServerDictionaryFormatString(barrage.m_content);
                    label.text = ChatFilter.StrFilter_Chat(content);
                    m_BarrageTween[i].PlayForward();
                    return;
                }
            }
        }
    }

   
    public void UpdateData()
    {
        LiveShowRoomInfo roomInfo = GameManager.PlayerDataPool.m_LiveShowRoomInfo;
        if (null == roomInfo)
        {
            return;
        }

        m_RoomNameLabel.text = roomInfo.m_szRoomName;
        m_HostNameLabel.text  = roomInfo.m_Host.m_szName;
        m_RoomHotLabel.text = roomInfo.m_ViewerList.Count.ToString();

        UpdatePresent();
       
    }

    public void UpdatePresent()
    {
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
        {
            m_PresentRoseLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoseNum.ToString();
            m_PresentEggLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nEggNum.ToString();
        }
    }

    public void OnClickDestroyRoomBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
            {
                return;
            }

            // Leaving a duel room needs confirmation and goes through LeaveDuelRoomOK; other room
            // types leave at once, but only when the player is the host.
            if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.GetRoomType() == LIVESHOW_ROOM_TYPE.DUEL)
            {                
                MessageBoxController.OpenOKCancelBox(4569, -1, LeaveDuelRoomOK);
            }
            else
            {
                if (!GameManager.PlayerDataPool.IsLiveShowHost())
                {
                    return;
                }

                ObjManager.MainPlayer.ReqLeaveLiveShowRoom();
            }
        }
    }

    private void LeaveDuelRoomOK()
    {
        CG_LEAVE_COPYSCENE_PAK LeaveCopyScenePak = new CG_LEAVE_COPYSCENE_PAK();
        LeaveCopyScenePak.data.Param = 0;
        LeaveCopyScenePak.SendPacket();

        UIManager.CloseUI(UIInfo.LiveShowPKHostFrame);
        return;
    }


    /// <summary>
    /// Frees a barrage lane after its tween ends: rewinding the tween and clearing the text lets
    /// the lane pass the empty-text test in OnNewBarrage again.
    /// </summary>
    public void OnBarrageTweenFinish(GameObject gameObject)
    {
        if (null == gameObject)
        {
            return;
        }

        TweenPosition pos = gameObject.GetComponent<TweenPosition>();
        if (null != pos)
        {
            pos.ResetToBeginning();
        }

        UILabel label = gameObject.GetComponent<UILabel>();
        if (null != label)
        {
            label.text = string.Empty;
        }
    }

    //主播按下语音聊天按钮
    public void OnSendVoiceBtnPress()
    {
        // Keeps a second press from starting another recording before the first is stopped.
        if (m_IsRecording)
        {
            return;
        }

        m_IsRecording = true;
        m_VoiceWindow.SetActive(m_IsRecording);
        PlatformHelper.SougouSpeechStartRecording();
        // Schedules the fallback stop; VoiceCountDown cancels it when the button is released
        // first.
        base.Invoke("VoiceCountDown", VoiceTimeMax);
       
        return;
    }

    //主播释放语音聊天按钮
    public void OnSendVoiceBtnRelease()
    {
        if (!m_IsRecording)
        {
            return;
        }

        VoiceCountDown();

        // When the equipment refine view is open and active, a finished voice message is also
        // recorded as a SPEECH refine action.
        if (null != EquipIntensityController.Instance() && null != EquipIntensityController.Instance().Refine && EquipIntensityController.Instance().Refine.gameObject.activeInHierarchy)
        {
            EquipIntensityController.Instance().Refine.BuildRefineData(LIVESHOW_REFINE_ACTION.SPEECH);
        }
    }

    //结束录音
    private void VoiceCountDown()
    {
        // Shared stop path for button release, the timeout and OnDisable; it runs in each of these
        // cases even if no recording is active.
        m_IsRecording = false;
        //语音聊天提示界面
        if (m_VoiceWindow)
        {
            m_VoiceWindow.SetActive(m_IsRecording);
        }
        //停止语音聊天
        PlatformHelper.SougouSpeechStopRecording();
        // Clears the pending timeout so an earlier schedule cannot cut short a later recording.
        base.CancelInvoke("VoiceCountDown");
    }



    //搜狗语音聊天识别返回文本
    public void OnSougouSpeechResult(string result, byte[] voice)
    {
        // Only the audio bytes are sent; the recognized text in result is not used here.
        if (voice == null)
        {
            return;
        }

        CG_LIVESHOW_VOICE_PAK packet = new CG_LIVESHOW_VOICE_PAK();
        packet.data.VoiceChat = voice;
        packet.SendPacket();
    }

    private bool m_IsRecording;
}
