/*
 * Shows an OK/Cancel countdown box, with a countdown of 10, asking whether to accept another
 * player's refine request, and sends the answer back. An ishelp value of 1 picks one dictionary
 * text, and any other value picks the other. OK sends isagree 1, while Cancel and the box's third
 * callback both send 0.
 */
using UnityEngine;

public class GC_ASK_FORREFINE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_ASK_FORREFINE packet)
    {
        if (packet == null)
        {
            return;
        }
        string text = string.Empty;
        if (packet.ishelp == 1)
        {
            text = StrDictionary.GetClientDictionaryString("#{3209}", packet.applicant);
        }
        else
        {
            text = StrDictionary.GetClientDictionaryString("#{3208}", packet.applicant);
        }

        MessageBoxController.OpenOKCancelCountDownBox(text, string.Empty, AgreeForRefine, RejectForRefine, RejectForRefine, 10, false);
    }

    static void AgreeForRefine()
    {
        CG_RESPONSE_FORREFINE_PAK pak = new CG_RESPONSE_FORREFINE_PAK();
        pak.data.isagree = 1;
        pak.SendPacket();
    }

    static void RejectForRefine()
    {
        CG_RESPONSE_FORREFINE_PAK pak = new CG_RESPONSE_FORREFINE_PAK();
        pak.data.isagree = 0;
        pak.SendPacket();
    }
}
