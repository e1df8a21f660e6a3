/*
 * Handles an invitation for the player's family to join a family union. The inviter data is kept
 * in static fields. When the player has a family and the invite type is 1, a confirmation box is
 * shown whose OK and Cancel buttons call AgreeGuildInvite and DisagreeGuildInvite. Those methods
 * send the stored data back with agree set to 1 or 0 and then reset the stored guids. They
 * therefore rely on ReceivePacket having stored an invite first.
 */
using Network;

public class GC_FAMILYUNION_INVITE_CONFIRM_Handler
{
    /// <summary>
    /// Shared by ReceivePacket and both reply methods. It is reset to ulong.MaxValue after each
    /// packet and each reply.
    /// </summary>
    private static ulong m_InviterGuid = 0;
    private static ulong m_InviterFamilyGuid;
    private static string m_InviterFamilyName;
    private static string m_InviterName;    
    private static int m_InviteType;
    private static int m_InviterSignCode;
    public static void ReceivePacket(ProtobufPacket.GC_FAMILYUNION_INVITE_CONFIRM packet)
    {
        // Reset before validation, so a packet whose inviter guid is ulong.MaxValue leaves no
        // earlier invite behind.
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
        if (packet.inviterGuid == ulong.MaxValue)
        {
            return;
        }

        m_InviterGuid = packet.inviterGuid;
        m_InviterName = packet.inviterName;
        m_InviterFamilyName = packet.inviterFamilyName;
        m_InviterFamilyGuid = packet.inviterFamilyGuid;
        m_InviterSignCode = packet.inviterSignCode;
        m_InviteType = packet.inviteType;

        // The invite data is already stored when this check or the family check returns early, but
        // no box is shown.
        if (null == ObjManager.MainPlayer)
        {
            return;
        }

        if (!GameManager.PlayerDataPool.IsHaveFamily())
        {
            return;
        }

        // Other invite types are stored but open no box.
        if (m_InviteType == 1)
        {
            string msg = StrDictionary.GetClientDictionaryString("#{8552}", m_InviterFamilyName, GameManager.PlayerDataPool.FamilyInfo.FamilyName);
            MessageBoxController.OpenOKCancelBox(msg, string.Empty, AgreeGuildInvite, DisagreeGuildInvite);
        }
    }

    public static void AgreeGuildInvite()
    {
        ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM_PAK packet = new ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM_PAK();
        packet.data.inviterGuid = m_InviterGuid;
        packet.data.inviterFamilyGuid = m_InviterFamilyGuid;
        packet.data.agree = 1;
        packet.data.inviterName = m_InviterName;
        packet.data.inviterSignCode = m_InviterSignCode;
        packet.data.inviteType = 1;
        packet.SendPacket();
        // Clearing both guids after sending marks the invite as answered.
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
    }

    public static void DisagreeGuildInvite()
    {
        ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM_PAK packet = new ProtobufPacket.CG_FAMILYUNION_INVITE_CONFIRM_PAK();
        packet.data.inviterGuid = m_InviterGuid;
        packet.data.inviterFamilyGuid = m_InviterFamilyGuid;
        packet.data.agree = 0;
        packet.data.inviterName = m_InviterName;
        packet.data.inviteType = 1;
        packet.SendPacket();
        m_InviterGuid = ulong.MaxValue;
        m_InviterFamilyGuid = ulong.MaxValue;
    }
}
