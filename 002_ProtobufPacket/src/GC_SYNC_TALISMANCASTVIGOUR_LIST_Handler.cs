/*
 * Lets the pool's TalismanVigourList apply the cast-list packet, then notifies
 * TalismanCastVigourLogic if it exists. Both steps are skipped when the list is null.
 */
using Games.GlobeDefine;
using UnityEngine;
public class GC_SYNC_TALISMANCASTVIGOUR_LIST_Handler
{
	public static void ReceivePacket(ProtobufPacket.GC_SYNC_TALISMANCASTVIGOUR_LIST packet)
	{
		if (GameManager.PlayerDataPool.TalismanVigourList != null)
		{
			GameManager.PlayerDataPool.TalismanVigourList.HandleTalismanCastList(packet);
			if (null != TalismanCastVigourLogic.Instance() )
			{
				TalismanCastVigourLogic.Instance().OnZhuyuanInfoChanged();
			}
		}
	}
}
