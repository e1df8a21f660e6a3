/*
 * Turns a received barrage packet into a Barrage entry and appends it to the player's barrage
 * list; nothing happens while that list is null.
 */
using UnityEngine;
public class GC_BARRAGE_RECV_Handler
{
    public static void ReceivePacket(ProtobufPacket.GC_BARRAGE_RECV packet)
    {
        if (GameManager.PlayerDataPool.m_BarrageList != null)
        {
            Barrage barrage = new Barrage();
            barrage.m_barrageType = packet.type;
            barrage.m_speakerName = packet.speaker;
            barrage.m_content = packet.content;
            // Time.time stamps the local arrival time in seconds since startup, not the server's
            // send time.
            barrage.m_speakTime = Time.time;
            barrage.m_speakerGuid = packet.speakerGuid;

            GameManager.PlayerDataPool.m_BarrageList.AddBarrage(barrage);
        }
    }
}
