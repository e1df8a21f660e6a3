/*
 * Checks the mall's recharge page with a two-row Recharge table: a VIP sync sets level and cost,
 * opening the page asks the server what to show and the answer lists both rows by ID, an unknown
 * item name orders nothing, and ordering row 1 ends in a pay failure carrying its product id while
 * the yuan bao stay at 100.
 */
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
			/// <summary>
			/// Each failed order string, in arrival order; the component sits on the
			/// PlatformListener object so its OnSDKPayFail receives the platform's failure.
			/// </summary>
			public readonly List<string> Refused = new List<string>();

			void OnSDKPayFail(string order)
			{
				Refused.Add(order);
			}
		}

		[Fact]
		public void VipSyncGivesTheLevelTheAnswerListsTheRowsAnOrderIsRefusedAndTheYuanbaoStays()
		{
			TestTables.Rows("Recharge",
				TestTables.Row("Recharge", "ID=1", "GROUP=0", "PRODUCTID=com.test.60", "PRICE=6", "PRODUCTNAME=60 Yuanbao", "OVERSEASPRICE=6"),
				TestTables.Row("Recharge", "ID=2", "GROUP=0", "PRODUCTID=com.test.300", "PRICE=30", "PRODUCTNAME=300 Yuanbao", "OVERSEASPRICE=30"));
			Push(new GC_SYNC_VIP_INFO { vipcost = 680, vipcostlevel = 3 });
			RunUntil(() => 3 == GameManager.PlayerDataPool.GetVipLevel());
			Assert.Equal(680, GameManager.PlayerDataPool.VipCost);
			Push(new GC_SYN_ATTR { CurYuanBao = 100 });
			PayAnswers answers = GameObject.Find("PlatformListener").AddComponent<PayAnswers>();

			// The recharge page of the mall, open: it asks the server what to show; the answer lists the rows.
			List<CG_REQ_SHOWRECHARGE> show = Catch<CG_REQ_SHOWRECHARGE>();
			RechargeWindow window = Scenes.Page<RechargeWindow>(new GameObject("ShoppingMall"), "Recharge");
			window.gameObject.SetActive(true);
			Caught(show);
			Assert.Equal("100", window.labelYB.text);
			// An empty answer still lists both table rows, each child named after its row ID.
			Push(new GC_RET_SHOWRECHARGE());
			Assert.Equal(2, window.gridProduct.transform.childCount);
			Assert.Equal("1", window.gridProduct.transform.GetChild(0).name);
			Assert.Equal("2", window.gridProduct.transform.GetChild(1).name);

			// A stray item name orders nothing.
			window.OnClickRechargeItem("abc");
			Frames();
			Assert.Empty(answers.Refused);
			window.OnClickRechargeItem("1");
			// The platform refuses the order; its string holds row 1's product id.
			RunUntil(() => 1 == answers.Refused.Count);
			Assert.Contains("com.test.60", answers.Refused[0]);
			Frames();
			Assert.Equal(100, GameManager.PlayerDataPool.GetMoney_YuanBao());
			Assert.Equal("100", window.labelYB.text);
			// Destroying the ShoppingMall parent takes the page with it; the recorder is removed
			// so the listener object keeps no extra component.
			Object.Destroy(window.transform.parent.gameObject);
			Object.Destroy(answers);
		}
	}
}
