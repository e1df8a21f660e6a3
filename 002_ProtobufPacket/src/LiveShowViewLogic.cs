/*
 * Drives the live-show viewing panel. OnEnable clears the chat history and subscribes OnNewBarrage
 * to the barrage list's change event, and OnDisable unsubscribes it. Each new message goes into
 * the first idle floating label and the chat history. OnBarrageTweenFinish makes a label idle
 * again by clearing its text. UpdateData fills the room name, host, VIP icon, viewer count and
 * present counts. The buttons send messages and presents, open sharing or leave the room. In the
 * PvP audience scene, leaving asks for confirmation and then sends a leave-copyscene packet.
 */
using UnityEngine;
using System.Collections;
using Games.GlobeDefine;

public class LiveShowViewLogic : MonoBehaviour
{
    public UILabel m_RoomNameLabel;
    public UILabel m_HostNameLabel;
    public UISprite m_HostVIPSprite;
    public UILabel m_PresentRoseLabel;
    public UILabel m_PresentEggLabel;
    public UIInput m_BarrageInput;
    public UILabel m_RoomHotLabel;
    public GameObject m_PresentWnd;
    public UITextList m_ChatHistoryTextList;
    public TweenPosition[] m_BarrageTween;

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable keeps one handler per enable cycle. The
    /// history starts empty; OnLoadBarrage refills it from the queue.
    /// </summary>
    void OnEnable ()
    {
        m_ChatHistoryTextList.Clear();

        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged += OnNewBarrage;
        }

        UpdateData();
    }
	
    void OnDisable()
    {
        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            GameManager.PlayerDataPool.m_BarrageList.delBarrageChanged -= OnNewBarrage;
        }
    }

    /// <summary>
    /// A label with empty text is idle. The message takes the first idle label in array order and
    /// starts its tween. If every label is busy, no label shows it, but it is still added to the
    /// history.
    /// </summary>
    public void OnNewBarrage(Barrage barrage)
    {
        if (barrage == null)
        {
            return;
        }

        // 右上角显示
        for (int i = 0; i < m_BarrageTween.Length; ++i)
        {
            if (null != m_BarrageTween[i] && null != m_BarrageTween[i].gameObject)
            {
                UILabel barrageLabel = m_BarrageTween[i].gameObject.GetComponent<UILabel>();

                if (null != barrageLabel && barrageLabel.text == string.Empty)
                {
                    string text = StrDictionary.GetServerDictionaryFormatString(barrage.m_content);
                    barrageLabel.text = ChatFilter.StrFilter_Chat(text);
                    m_BarrageTween[i].PlayForward();
                    break;
                }
            }
        }

        // 聊天记录框显示
        if (null != m_ChatHistoryTextList)
        {
            // The [RRGGBB]...[-] codes are NGUI colour markup. The speaker name goes in
            // unfiltered, and only the content passes through the chat filter.
            string text = "[163C56]" + barrage.m_speakerName + ":[-][8F3E13]" + ChatFilter.StrFilter_Chat(StrDictionary.GetServerDictionaryFormatString(barrage.m_content)) + "[-]";
            m_ChatHistoryTextList.Add(text);

            // A scroll value of 1 keeps the history at its newest entry.
            m_ChatHistoryTextList.scrollValue = 1;
        }
    }

    /// <summary>
    /// Entries are added in queue order, using the same format and filtering as OnNewBarrage.
    /// </summary>
    public void OnLoadBarrage()
    {
        if (null == m_ChatHistoryTextList)
        {
            return;
        }

        // Rebuilds the history from the stored queue, so earlier entries are not added twice. With
        // no m_BarrageList the history is left empty.
        m_ChatHistoryTextList.Clear();

        if (GameManager.PlayerDataPool.m_BarrageList == null)
        {
            return;
        }

        System.Collections.Generic.Queue<Barrage> barragequeue = GameManager.PlayerDataPool.m_BarrageList.m_BarrageList;

        foreach(Barrage barrage in barragequeue)
        {
            m_ChatHistoryTextList.Add("[163C56]" + barrage.m_speakerName + ":[-][8F3E13]" + ChatFilter.StrFilter_Chat(StrDictionary.GetServerDictionaryFormatString(barrage.m_content)) + "[-]");
        }

        m_ChatHistoryTextList.scrollValue = 1;
    }

    /// <summary>
    /// The hot label shows the number of viewers in the list. The VIP icon appears only for a VIP
    /// level above 0.
    /// </summary>
    public void UpdateData()
    {
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
        {
            return;
        }

        m_RoomNameLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_szRoomName;
        m_HostNameLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_Host.m_szName;
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_Host.m_nVIP > 0)
        {
            m_HostVIPSprite.gameObject.SetActive(true);
            m_HostVIPSprite.spriteName = VipHelper.GetIconString(GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_Host.m_nVIP);
        }
        else
        {
            m_HostVIPSprite.gameObject.SetActive(false);
        }
        m_RoomHotLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_ViewerList.Count.ToString();

        UpdatePresent();
    }

    /// <summary>
    /// Empty input is ignored. Text whose UI length is 32 or more is rejected with no notice and
    /// stays in the box. The box is cleared only after a send through a main player.
    /// </summary>
    public void OnClickSendBarrageBtn()
    {
        if (m_BarrageInput.value.Length <= 0)
        {
            return;
        }

        if (Utils.GetUIStringProbableLength(m_BarrageInput.value) >= 32)
        {
            return;
        }

        if (null != ObjManager.MainPlayer)
        {
            // 发送弹幕
            ObjManager.MainPlayer.SendBarrage(m_BarrageInput.value,BARRAGE_TYPE.LIVESHOW);
            m_BarrageInput.value = string.Empty;
        }
    }

    /// <summary>
    /// Rebuilds the history before toggling the present window, which opens or closes depending on
    /// whether it is active.
    /// </summary>
    public void OnClickSendPresentBtn()
    {
        OnLoadBarrage();

        m_PresentWnd.SetActive(!m_PresentWnd.activeInHierarchy);
    }

    /// <summary>
    /// Each present button sends its LIVESHOW_PRESENT value as an int, and only when a main player
    /// exists.
    /// </summary>
    public void OnClickSendOneRoseBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqSendPresent((int)LIVESHOW_PRESENT.ONE_ROSE);
        }
    }

    public void OnClickSendThreeRoseBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqSendPresent((int)LIVESHOW_PRESENT.THREE_ROSE);
        }
    }

    public void OnClickSendSixRoseBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqSendPresent((int)LIVESHOW_PRESENT.SIX_ROSE);
        }
    }

    public void OnClickSendEggBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            ObjManager.MainPlayer.ReqSendPresent((int)LIVESHOW_PRESENT.EGG);
        }
    }

    public void OnClickShareRoomBtn()
    {
        UIManager.ShowUI(UIInfo.LiveShowShareRoot);
    }

    /// <summary>
    /// A PvP audience member in the PvP audience scene must confirm through message 4569 before
    /// LeaveDuelRoomOK runs. Anyone else sends the leave-room request directly.
    /// </summary>
    public void OnClickLeaveRoomBtn()
    {
        if (null != ObjManager.MainPlayer)
        {
            if (ObjManager.MainPlayer.IsPvPAudience && GameManager.RunningScene == (int)Games.GlobeDefine.ESCENE_TYPE.COMBAT_PVP_AUDIENCE)
            {
                MessageBoxController.OpenOKCancelBox(4569, -1, LeaveDuelRoomOK);
            }
            else
            {
                ObjManager.MainPlayer.ReqLeaveLiveShowRoom();
            }
        }
    }

    /// <summary>
    /// Sends the leave-copyscene packet with parameter 0, then closes the PK viewer frame.
    /// </summary>
    private void LeaveDuelRoomOK()
    {
        CG_LEAVE_COPYSCENE_PAK packet = new CG_LEAVE_COPYSCENE_PAK();
        packet.data.Param = 0;
        packet.SendPacket();

        UIManager.CloseUI(UIInfo.LiveShowPKViewerFrame);
    }


    public void UpdatePresent()
    {
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo != null)
        {
            m_PresentRoseLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nRoseNum.ToString();
            m_PresentEggLabel.text = GameManager.PlayerDataPool.m_LiveShowRoomInfo.m_nEggNum.ToString();
        }
    }

    /// <summary>
    /// Rewinds the tween and clears the label text, which marks the label idle so OnNewBarrage can
    /// reuse it.
    /// </summary>
    public void OnBarrageTweenFinish(GameObject gameObject)
    {
        if (null == gameObject)
        {
            return;
        }

        TweenPosition tweenPosition = gameObject.GetComponent<TweenPosition>();
        if (null != tweenPosition)
        {
            tweenPosition.ResetToBeginning();
        }

        UILabel barrageLabel = gameObject.GetComponent<UILabel>();
        if (null != barrageLabel)
        {
            barrageLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// With no room info, only a PvP audience member in the audience scene gets the leave prompt.
    /// In the room, that same case prompts, and otherwise only the refine root closes.
    /// </summary>
    public void OnClose()
    {
        if (null == ObjManager.MainPlayer)
        {
            return;
        }
        if (GameManager.PlayerDataPool.m_LiveShowRoomInfo == null)
        {
            if (ObjManager.MainPlayer.IsPvPAudience && GameManager.RunningScene == (int)Games.GlobeDefine.ESCENE_TYPE.COMBAT_PVP_AUDIENCE)
            {
                MessageBoxController.OpenOKCancelBox(4569, -1, LeaveDuelRoomOK);
            }
            return;
        }
        if (ObjManager.MainPlayer.IsPvPAudience && GameManager.RunningScene == (int)Games.GlobeDefine.ESCENE_TYPE.COMBAT_PVP_AUDIENCE)
        {
            MessageBoxController.OpenOKCancelBox(4569, -1, LeaveDuelRoomOK);
        }
        else
        {
            UIManager.CloseUI(UIInfo.LiveShowEquipRefineRoot);
        }
    }
}
