using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;

/// <summary>
/// Friend applications waiting for the main player's answer. A player whose guard is on does not
/// get added straight away: the server sends GC_ADDFRIEND with RETTYPE_GUARDCHECK and a check code,
/// and the application waits here. They are asked one at a time in a message box; the answer goes
/// back as CG_ADDFRIEND (agree or refuse) carrying the check code.
/// </summary>
public class ApplyAddFriendMsgManager
{
    private class ApplyInfo
    {
        public Relation Info;
        public string CheckSignCode;
        public string Msg;
    }

    private static List<ApplyInfo> m_ApplyList = new List<ApplyInfo>();

    // The application shown in the message box now; null when none is asked.
    private static ApplyInfo m_Asking = null;

    /// <summary>
    /// Queues an application; a newer one from the same player replaces the older.
    /// </summary>
    public static void AddApplyInfo(Relation info, string checkSignCode, string msg)
    {
        if (null == info || !info.IsValid())
        {
            return;
        }
        RemoveFromList(info.Guid);
        ApplyInfo apply = new ApplyInfo();
        apply.Info = info;
        apply.CheckSignCode = checkSignCode ?? string.Empty;
        apply.Msg = msg ?? string.Empty;
        if (null != m_Asking && m_Asking.Info.Guid == info.Guid)
        {
            // The box on screen asks about this player: its answer carries the new code.
            m_Asking = apply;
            return;
        }
        m_ApplyList.Add(apply);
        AskNext();
    }

    /// <summary>
    /// Drops the application of a player who has become a friend by another way.
    /// </summary>
    public static void RemoveApplyInfo(ulong guid)
    {
        RemoveFromList(guid);
        if (null != m_Asking && m_Asking.Info.Guid == guid)
        {
            // The box may still be on screen; its answer is no longer needed.
            m_Asking = null;
        }
    }

    private static void RemoveFromList(ulong guid)
    {
        m_ApplyList.RemoveAll(delegate(ApplyInfo apply) { return apply.Info.Guid == guid; });
    }

    private static void AskNext()
    {
        if (null != m_Asking || m_ApplyList.Count == 0)
        {
            return;
        }
        m_Asking = m_ApplyList[0];
        m_ApplyList.RemoveAt(0);

        string text = m_Asking.Info.Name + " 申请加你为好友";
        if (!string.IsNullOrEmpty(m_Asking.Msg))
        {
            text += "\n" + m_Asking.Msg;
        }
        MessageBoxController.OpenOKCancelBox(text, string.Empty, OnAgree, OnRefuse);
    }

    private static void Answer(AddFrienType answer)
    {
        ApplyInfo apply = m_Asking;
        m_Asking = null;
        if (null != apply && null != ObjManager.MainPlayer)
        {
            int code = 0;
            int.TryParse(apply.CheckSignCode, out code);
            if (answer == AddFrienType.RETTYPE_AGREETOADD)
            {
                ObjManager.MainPlayer.ReqAddFriend(apply.Info.Guid, answer, code, string.Empty);
            }
            else
            {
                // A refusal is sent even when the friend list is full.
                CG_ADDFRIEND_PAK packet = new CG_ADDFRIEND_PAK();
                packet.data.guid = apply.Info.Guid;
                packet.data.realAddFrienType = (int)answer;
                packet.data.checkSignCode = code;
                packet.SendPacket();
            }
        }
        AskNext();
    }

    private static void OnAgree()
    {
        Answer(AddFrienType.RETTYPE_AGREETOADD);
    }

    private static void OnRefuse()
    {
        Answer(AddFrienType.RETTYPE_REFUSETOADD);
    }
}
