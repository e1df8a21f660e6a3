/*
 * Handles an invitation to join a family. The inviter's guid, name, family guid, sign code and
 * optional job are stored in static fields. If a main player exists, a confirmation box shows the
 * inviter's name and family name. Its buttons call AgreeGuildInvite or DisagreeGuildInvite, which
 * send the stored data back with agree 1 or 0 and then reset both stored guids to ulong.MaxValue.
 */
using Network;

public class GC_FAMILY_INVITE_CONFIRM_Handler
{
    private static ulong m_InviterGuid = 0;
    private static ulong m_InviterFamilyGuid;
    private static string m_InviterName;
    private static int m_Job;
    private static int m_InviterSignCode;
    public static void ReceivePacket(ProtobufPacket.GC_FAMILY_INVITE_CONFIRM packet)
    {
        // Both guids are reset first, so a packet whose inviter guid is ulong.MaxValue clears any
        // pending invite and returns.
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
        if (packet.inviterGuid == ulong.MaxValue)
        {
            return;
        }

        m_InviterGuid = packet.inviterGuid;
        m_InviterName = packet.inviterName;
        m_InviterFamilyGuid = packet.inviterFamilyGuid;
        m_InviterSignCode = packet.inviterSignCode;
        // When the packet has no job field, m_Job keeps its previous value, and that value is sent
        // in the reply.
        if (packet.has_job)
        {
            m_Job = packet.job;
        }

        // Without a main player the data stays stored, but no box is shown.
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        string msg = StrDictionary.GetClientDictionaryString("#{2292}", packet.inviterName, packet.inviterFamilyName);
        MessageBoxController.OpenOKCancelBox(msg, string.Empty, AgreeGuildInvite, DisagreeGuildInvite);
    }

    public static void AgreeGuildInvite()
    {
        ProtobufPacket.CG_FAMILY_INVITE_CONFIRM_PAK packet = new ProtobufPacket.CG_FAMILY_INVITE_CONFIRM_PAK();
        packet.data.inviterGuid = m_InviterGuid;
        packet.data.inviterFamilyGuid = m_InviterFamilyGuid;
        packet.data.agree = 1;
        packet.data.inviterName = m_InviterName;
        packet.data.job = m_Job;
        packet.data.inviterSignCode = m_InviterSignCode;
        packet.SendPacket();
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
    }

    public static void DisagreeGuildInvite()
    {
        ProtobufPacket.CG_FAMILY_INVITE_CONFIRM_PAK packet = new ProtobufPacket.CG_FAMILY_INVITE_CONFIRM_PAK();
        packet.data.inviterGuid = m_InviterGuid;
        packet.data.inviterFamilyGuid = m_InviterFamilyGuid;
        packet.data.agree = 0;
        packet.data.inviterName = m_InviterName;
        packet.data.job = m_Job;
        packet.SendPacket();
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
    }
}
