/*
 * Replaces the stored mask-word list with the packet's words, keeping at most the first 200; an
 * empty packet leaves the list empty.
 */
using Games.GlobeDefine;
using UnityEngine;

//同步屏蔽字符
public class GC_SYNC_MASK_WORD_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_MASK_WORD packet)
	{
		int Count = packet.maskword.Count;
		GameManager.PlayerDataPool.mMaskWord.Clear();
		for (int i = 0;i < Count && i < 200;i++)
		{
			GameManager.PlayerDataPool.mMaskWord.Add(packet.maskword[i]);
		}
	}
}
