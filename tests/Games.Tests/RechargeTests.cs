using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class RechargeTests : LoggedInTest
	{
		// The platform SDK's answers to the game's listener object, as they come.
		class PayAnswers : MonoBehaviour
		{
			public readonly List<string> Refused = new List<string>();

			void OnSDKPayFail(string order)
			{
				Refused.Add(order);
			}
		}

		[Fact]
		public void VipSyncGivesTheLevelAnOrderGoesToTheSdkIsRefusedAndTheYuanbaoStays()
		{
			TestTables.Rows("Recharge", TestTables.Row("Recharge", "ID=1", "GROUP=0", "PRODUCTID=com.test.60", "PRICE=6", "PRODUCTNAME=60 Yuanbao", "OVERSEASPRICE=6"));
			Push(new GC_SYNC_VIP_INFO { vipcost = 680, vipcostlevel = 3 });
			RunUntil(() => 3 == GameManager.PlayerDataPool.GetVipLevel());
			Assert.Equal(680, GameManager.PlayerDataPool.VipCost);
			Push(new GC_SYN_ATTR { CurYuanBao = 100 });
			PayAnswers answers = GameObject.Find("PlatformListener").AddComponent<PayAnswers>();

			// The recharge page of the mall, open: it asks the server what to show.
			List<CG_REQ_SHOWRECHARGE> show = Catch<CG_REQ_SHOWRECHARGE>();
			RechargeWindow window = Scenes.Page<RechargeWindow>(new GameObject("ShoppingMall"), "Recharge");
			window.gameObject.SetActive(true);
			Caught(show);
			Assert.Equal("100", window.labelYB.text);

			// A stray item name orders nothing.
			window.OnClickRechargeItem("abc");
			Frames();
			Assert.Empty(answers.Refused);
			window.OnClickRechargeItem("1");
			RunUntil(() => 1 == answers.Refused.Count);
			Assert.Contains("com.test.60", answers.Refused[0]);
			Frames();
			Assert.Equal(100, GameManager.PlayerDataPool.GetMoney_YuanBao());
			Assert.Equal("100", window.labelYB.text);
			Object.Destroy(window.transform.parent.gameObject);
			Object.Destroy(answers);
		}
	}
}
