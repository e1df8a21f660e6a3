/*
 * Plays a sound from the sounds table as a skill effect (type 1) or as background music (type 2).
 * Ids missing from the table and any other type do nothing. Background id 486 also schedules a
 * return to the scene music.
 */
using UnityEngine;
using System.Collections;


using Games.Table;
using Games.GlobeDefine;
using System.Collections.Generic;

public class GC_PLAY_SOUND_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_PLAY_SOUND packet)
	{
		Tab_Sounds pSound = TableManager.GetSoundsByID(packet.SoundID, 0);
		if (null == pSound)
		{
			return;
		}
			

		if (packet.SoundType == 1) 		// 技能音效播放，只有技能表中配置的音效播放时客户端调用这个
		{
			GameManager.SoundManager.PlaySoundEffect(packet.SoundID);
		}
		else if (packet.SoundType == 2) 	// 背景音播放
		{
			GameManager.SoundManager.PlayBGMusic(packet.SoundID, pSound.FadeOutTime, pSound.FadeInTime);

            if (packet.SoundID == 486 && null != ObjManager.MainPlayer)
            {
                // The coroutine runs on the main player. After 63 seconds it stops the BGM and
                // replays the active scene's music, but only if a scene is still active.
                ObjManager.MainPlayer.StartCoroutine(ChangeBackToSceneMusic());
            }
		}
	}

    private static IEnumerator ChangeBackToSceneMusic()
    {
        yield return new WaitForSeconds(63);
        if (GameManager.CurActiveScene != null)
        {
            GameManager.SoundManager.StopBGM(0f);
            GameManager.CurActiveScene.PlaySceneMusic();
        }
    }
}
