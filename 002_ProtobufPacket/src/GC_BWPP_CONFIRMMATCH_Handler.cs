/*
 * Tells the BWPP window, if it exists, that a match needs confirming. It formats the server tip
 * through the dictionary when the packet has one, and passes an empty string otherwise.
 */
using UnityEngine;

public class GC_BWPP_CONFIRMMATCH_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BWPP_CONFIRMMATCH packet)
    {
        if (null != UIControllerBase<BWPPController>.Instance())
        {
            string matchConfirmContent = string.Empty;
            if (packet.has_confimTip)
            {
                matchConfirmContent = StrDictionary.GetServerDictionaryFormatString(packet.confimTip); ;
            }
            
            UIControllerBase<BWPPController>.Instance().OnRecvMatchConfirm( matchConfirmContent );
        }
    }
}
