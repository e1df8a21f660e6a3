/*
 * Asks the player to confirm a chuangong mission commit and sends the answer back. ReceivePacket
 * stores requesterSignCode and ownerGuid in static fields. It then opens an OK/Cancel box whose
 * buttons call ConfirmCommit or DisConfirmCommit. Both callbacks echo the stored values with
 * isConfirm set to 1 or 0. Sign codes other than 0 and 1 open no box.
 */
using Games.Table;

public class GC_CHUANGONG_COMMITMISSION_CONFIRM_Handler
{
    /// <summary>
    /// Shared between ReceivePacket and the button callbacks. A second packet arriving before the
    /// player answers overwrites both, so the reply carries the latest values.
    /// </summary>
    private static int m_type;
    private static ulong m_OwnerGuid = 0;
    
    public static void ReceivePacket(ProtobufPacket.GC_CHUANGONG_COMMITMISSION_CONFIRM packet)
    {
        m_type = packet.requesterSignCode;
        m_OwnerGuid = packet.ownerGuid;

        // Code 0 and code 1 differ only in the prompt text, #{3103} or #{3278}.
        if (packet.requesterSignCode == 0)
        {
            string str = StrDictionary.GetClientDictionaryString("#{3103}");
            MessageBoxController.OpenOKCancelBox(str, string.Empty, ConfirmCommit, DisConfirmCommit, MessageBoxController.PASSWORD.INVALID);
        }
        else if (packet.requesterSignCode == 1)
        {
            string str = StrDictionary.GetClientDictionaryString("#{3278}");
            MessageBoxController.OpenOKCancelBox(str, string.Empty, ConfirmCommit, DisConfirmCommit, MessageBoxController.PASSWORD.INVALID);
        }
    }

    public static void ConfirmCommit()
    {
        //发送包
        CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK msg = new CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK();
        msg.data.ownerGuid = m_OwnerGuid;
        msg.data.requesterSignCode = m_type;
        msg.data.isConfirm = 1;
        msg.SendPacket();
    }

    public static void DisConfirmCommit()
    {
        CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK msg = new CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK();
        msg.data.ownerGuid = m_OwnerGuid;
        msg.data.requesterSignCode = m_type;
        msg.data.isConfirm = 0;
        msg.SendPacket();
    }
}
