/*
 * Keeps the latest ChuanGong commit-mission requester and sign code in static fields and asks the
 * main player to agree or refuse. Either answer echoes both values back with the agree flag.
 * ulong.MaxValue marks that no request is pending. It is set on every packet, kept when the
 * packet's requester is MaxValue, and restored after each answer.
 */
using Games.GlobeDefine;

public class GC_REQ_CHUANGONG_COMMITMISSION_Handler
{
    private static ulong m_Requester = 0;
    private static int m_RequesterSignCode;

    public static void ReceivePacket(ProtobufPacket.GC_REQ_CHUANGONG_COMMITMISSION packet)
    {
        m_Requester = ulong.MaxValue;
        if (packet.requester == ulong.MaxValue)
        {
            return;
        }

        m_Requester = packet.requester;
        m_RequesterSignCode = packet.requesterSignCode;
        // Without a main player, the requester is still stored but no box is shown.
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        string strOK = StrDictionary.GetClientDictionaryString("#{3100}");
        MessageBoxController.OpenOKCancelBox(strOK, string.Empty,AgreeCommit,DisagreeCommit);
    }

    public static void AgreeCommit()
    {
        CG_RET_CHUANGONG_COMMITMISSION_PAK packet = new CG_RET_CHUANGONG_COMMITMISSION_PAK();
        // This reads the fields set by ReceivePacket, so a newer request that arrives before the
        // player answers replaces the one being answered.
        packet.data.requester = m_Requester;
        packet.data.isAgree = 1;
        packet.data.requesterSignCode = m_RequesterSignCode;
        packet.SendPacket();

        m_Requester = ulong.MaxValue;
    }

    public static void DisagreeCommit()
    {
        CG_RET_CHUANGONG_COMMITMISSION_PAK packet = new CG_RET_CHUANGONG_COMMITMISSION_PAK();
        packet.data.requester = m_Requester;
        packet.data.isAgree = 0;
        packet.data.requesterSignCode = m_RequesterSignCode;
        packet.SendPacket();

        // The reset means a second click on an old box would send MaxValue as the requester.
        m_Requester = ulong.MaxValue;
    }
}
