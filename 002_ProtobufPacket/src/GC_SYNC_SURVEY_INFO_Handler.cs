/*
 * Stores the survey id, URL, start time and end time from the packet in the player data pool;
 * nothing happens when the pool is null.
 */
using Games.GlobeDefine;
using UnityEngine;

public class GC_SYNC_SURVEY_INFO_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_SURVEY_INFO packet)
	{
        if (GameManager.PlayerDataPool != null)
        {
            GameManager.PlayerDataPool.SurveyId = packet.versionID;
            GameManager.PlayerDataPool.SurveyUrl = packet.url;
            GameManager.PlayerDataPool.SurveyStart = packet.startTime;
            GameManager.PlayerDataPool.SurveyEnd = packet.endTime;
        }
    }
}
