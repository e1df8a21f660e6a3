/*
 * Shows, updates or closes the verify code window from a server sync. A typeId of -1 closes the
 * window.
 */
using UnityEngine;
using ProtobufPacket;

public class GC_VERIFYCODE_SYNC_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_VERIFYCODE_SYNC packet)
    {
        if (packet.typeId != -1)
        {
            // For every other typeId, the time is recorded and the centre notice is shown, even if
            // the window then cannot be shown.
            VerifyCodeLogic.m_LastUpdateTime = GameManager.ServerAnsiTime;
            Utils.CentreNotice("#{8662}");
            // If the window is closed, the data goes into the data pool before the window is
            // shown. An open window receives the packet directly and the pool copy is left
            // untouched.
            if (VerifyCodeLogic.Instance() == null)
            {
                if (GameManager.PlayerDataPool.PlayerVerifyCodeData != null)
                {
                    GameManager.PlayerDataPool.PlayerVerifyCodeData.SyncVerifyCodeData(packet);
                    UIManager.ShowUI(UIInfo.VerifyCode);
                }
            }
            else
            {
                VerifyCodeLogic.Instance().UpdateData(packet);
            }
        }
        else
        {
            if (VerifyCodeLogic.Instance() != null)
                UIManager.CloseUI(UIInfo.VerifyCode);
        }
    }
}
