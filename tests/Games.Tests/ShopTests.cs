/*
 * Builds the yuanbao shop window from templates inside an inactive holder, gives it table rows for
 * its goods, and checks what it shows and sends. The templates sit under an inactive object so
 * nothing wakes before it is wired. The window is then detached and activated, which fills its
 * pages from the YuanBaoShop rows. One test walks a purchase through the count buttons, the
 * confirm box and the yuanbao check; the other picks a default goods lying on the last page.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class ShopTests : LoggedInTest
	{
		[Fact]
		public void BuyingThreeSendsTheCountATotalAboveTheYuanbaoIsRefused()
		{
			TestTables.Rows("CommonItem", TestTables.Row("CommonItem", "ID=1001", "NAME=Jade Pack", "CLASSID=3", "EXISTTIME=-1", "STALLID=-1"));
			TestTables.Rows("YuanBaoShop", TestTables.Row("YuanBaoShop", "ID=1", "ITEMID=1001", "STACK=1", "PRICE=10", "DISCOUNT=8", "ONSALE=1", "ISRECOMMEND=1", "ISSELL=1"));
			TestTables.Rows("StrDictionary", "3683\tyb not enough\tNot enough yuanbao");
			// 100 yuanbao covers the 24 that three packs cost, so the first purchase goes through.
			Push(new GC_SYN_ATTR { CurYuanBao = 100 });

			// The yuanbao shop page of the mall: its tabs, and its page and goods templates.
			GameObject templates = new GameObject("Templates");
			templates.SetActive(false);
			YuanBaoShopWindow shop = Scenes.Page<YuanBaoShopWindow>(templates, "YuanBaoShop");
			shop.m_PageItem = Scenes.Page<SystemShopPage>(templates, "PageItem").gameObject;
			shop.m_PageItem.AddComponent<DragPageItem>();
			shop.m_GoodsItem = Scenes.Page<ShoppingMallItem>(templates, "GoodsItem").gameObject;
			shop.m_PageItem.SetActive(true);
			shop.m_GoodsItem.SetActive(true);
			foreach (string tab in new[] { "tab01-Recommend", "YuanBaoPay", "BindYuanBaoPay" })
			{
				// Names starting with "tab" go under the goods tabs; the others go under the
				// buy-type tabs.
				Child<TabButton>((tab.StartsWith("tab") ? shop.m_GoodsTab : shop.m_BuyTypeTab).gameObject, tab);
			}
			// Detaching the window from the inactive holder lets SetActive(true) wake it.
			shop.transform.parent = null;
			shop.gameObject.SetActive(true);
			ShoppingMallItem goods = shop.m_PageRoot.GetComponentInChildren<ShoppingMallItem>();
			Assert.Equal(1, goods.GoodsId);
			goods.OnItemClick();
			shop.OnAddCountClick();
			shop.OnAddCountClick();
			// Price 10 at discount 8 costs 8 each. The selected one plus two adds makes 3, and 3 ×
			// 8 = 24.
			Assert.Equal("24", shop.m_CostSumLabel.text);

			List<CG_YUANBAOSHOP_BUY> buy = Catch<CG_YUANBAOSHOP_BUY>();
			shop.OnBuyClick();
			// The buy opens a confirm box, and only its OK sends the packet.
			MessageBoxController.Instance().OnClickOK();
			Caught(buy);
			Assert.Equal(1, buy[0].GoodsId);
			Assert.Equal(3, buy[0].BuyCount);
			Assert.False(buy[0].IsBind);

			// 20 yuanbao is less than the 24 total, so the next buy shows the text of string 3683
			// instead of a confirm.
			Push(new GC_SYN_ATTR { CurYuanBao = 20 });
			shop.OnBuyClick();
			Assert.Equal("Not enough yuanbao", MessageBoxController.Instance().m_LabelText.text);
			MessageBoxController.Instance().OnClickCancel();
			Frames();
			// Cancelling the refusal sends nothing, so the list still holds only the first
			// purchase.
			Assert.Single(buy);
			Object.Destroy(shop.gameObject);
			Object.Destroy(templates);
		}

		[Fact]
		public void DefaultGoodsOnAPageBeyondThePageDotsIsShownSelected()
		{
			TestTables.Rows("CommonItem",
				TestTables.Row("CommonItem", "ID=1001", "NAME=Jade Pack", "CLASSID=3", "EXISTTIME=-1", "STALLID=-1"),
				TestTables.Row("CommonItem", "ID=1002", "NAME=Silk Pack", "CLASSID=3", "EXISTTIME=-1", "STALLID=-1"));
			// 25 goods make 4 pages at 8 a page, one more than the 3 page dots; goods 25 lies on the fourth.
			string[] goodsRows = new string[25];
			for (int i = 0; i < goodsRows.Length; i++)
			{
				goodsRows[i] = TestTables.Row("YuanBaoShop", "ID=" + (i + 1), "ITEMID=" + (i < 24 ? 1001 : 1002), "STACK=1", "PRICE=10", "ISRECOMMEND=1", "ISSELL=1");
			}
			TestTables.Rows("YuanBaoShop", goodsRows);

			GameObject templates = new GameObject("Templates");
			templates.SetActive(false);
			YuanBaoShopWindow shop = Scenes.Page<YuanBaoShopWindow>(templates, "YuanBaoShop");
			shop.m_PageItem = Scenes.Page<SystemShopPage>(templates, "PageItem").gameObject;
			shop.m_PageItem.AddComponent<DragPageItem>();
			shop.m_GoodsItem = Scenes.Page<ShoppingMallItem>(templates, "GoodsItem").gameObject;
			shop.m_PageItem.SetActive(true);
			shop.m_GoodsItem.SetActive(true);
			foreach (string tab in new[] { "tab01-Recommend", "YuanBaoPay", "BindYuanBaoPay" })
			{
				Child<TabButton>((tab.StartsWith("tab") ? shop.m_GoodsTab : shop.m_BuyTypeTab).gameObject, tab);
			}
			shop.transform.parent = null;
			// The default is set before activation, so the window's first fill shows goods 25, the
			// Silk Pack, as selected.
			YuanBaoShopWindow.SetDefaultGoodsId(25);
			shop.gameObject.SetActive(true);
			Assert.Equal(4, shop.m_PageRoot.transform.childCount);
			Assert.Equal("Silk Pack", shop.m_GoodsNameLabel.text);
			Object.Destroy(shop.gameObject);
			Object.Destroy(templates);
		}
	}
}
