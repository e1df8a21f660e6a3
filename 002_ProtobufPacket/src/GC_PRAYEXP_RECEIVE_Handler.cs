/*
 * Clears the stored pray-exp info and writes it back to the data pool. Then it lets the pray-exp
 * controller handle the receive, if its instance exists.
 */
using Games.GlobeDefine;

public class GC_PRAYEXP_RECEIVE_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRAYEXP_RECEIVE packet)
    {
        PrayExpShowInfo prayExpInfo = GameManager.PlayerDataPool.PrayExpShowInfo;
        prayExpInfo.CleanUp();
        GameManager.PlayerDataPool.PrayExpShowInfo = prayExpInfo;
        if (PrayExpController.Instance() != null)
        {
            PrayExpController.Instance().HandlePrayExpReceive();
        }
    }
}
