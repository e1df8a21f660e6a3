/*
 * Copies the normal and paid offline and activity exp, plus the needed money, from the sync packet
 * into the pray-exp info. It then shows the pray-exp UI when a main player exists and the data
 * pool says the receive should be shown.
 */
using Games.GlobeDefine;

public class GC_PRAYEXP_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_PRAYEXP_SYNC packet)
    {
        PrayExpShowInfo prayExpInfo = GameManager.PlayerDataPool.PrayExpShowInfo;
        prayExpInfo.m_OfflineExp_Normal = packet.PrayExp_Offline_Normal;
        prayExpInfo.m_ActivityExp_Normal = packet.PrayExp_Activity_Normal;
        prayExpInfo.m_OfflineExp_FuFei = packet.PrayExp_Offline_FuFei;
        prayExpInfo.m_ActivityExp_FuFei = packet.PrayExp_Activity_FuFei;
        prayExpInfo.m_NeedMoney = packet.NeedMoney;
        // The info is assigned back after editing so the pool holds the new values before
        // IsNeedShowPrayExpReceive reads them.
        GameManager.PlayerDataPool.PrayExpShowInfo = prayExpInfo;
        if (ObjManager.MainPlayer != null)
        {
            if (GameManager.PlayerDataPool.IsNeedShowPrayExpReceive())
            {
                UIManager.ShowUI(UIInfo.PrayExp);
            }
        }
    }


}
