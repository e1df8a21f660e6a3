/*
 * Four features driven after the login: the love wall, red envelopes, the mailbox and selling to
 * the shop. Each test builds or opens its page, catches the client's requests at the server,
 * pushes the server's answers and waits on the page or the static data they fill. The tests then
 * close or destroy their windows and clear the static data they filled, such as the wall lists,
 * the envelope map, the daily grab limit and the mail data.
 */
using System.Collections.Generic;
using System.Linq;
using Games.GlobeDefine;
using Games.Item;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class LoveWallTests : LoggedInTest
	{
		/// <summary>
		/// Every lover shares location and message; sex decides the wall, as the test shows with 0
		/// on the male wall and 1 on the female.
		/// </summary>
		static _LOVEWALL_LOVER Lover(ulong guid, string name, int sex)
		{
			_LOVEWALL_LOVER lover = new _LOVEWALL_LOVER();
			lover.guid = guid;
			lover.charName = name;
			lover.sex = sex;
			lover.location = "Hill";
			lover.loveMsg = "hello";
			return lover;
		}

		[Fact]
		public void TheWallAsksForItsListsShowsTheAnswerAndPostsAndWithdraws()
		{
			// The wall is a page of the social window, its look page under it; the post panel is shut.
			LoveWallRootLogic root = Scenes.Page<LoveWallRootLogic>(null, "LoveWallRoot");
			LoveWallLook look = Scenes.Page<LoveWallLook>(root.gameObject, "Look");
			// The post panel starts shut so a later click can be seen opening it.
			look.m_ApplyPanel.gameObject.SetActive(false);
			look.gameObject.SetActive(true);
			// With m_FirstOpen set and the male wall chosen, activating the root must send one
			// request asking for ASK_ALL.
			LoveWallRootLogic.m_FirstOpen = true;
			LoveWallLook.SetOpenSex(SEXTYPE.MALE);
			List<CG_LOVEWALL_ASK_INFO> ask = Catch<CG_LOVEWALL_ASK_INFO>();

			root.gameObject.SetActive(true);
			Caught(ask);
			Assert.Equal(LoveWallData.ASK_ALL, ask[0].askType);

			GC_LOVEWALL_INFO info = new GC_LOVEWALL_INFO();
			info.askType = LoveWallData.ASK_ALL;
			// onWall true marks the player as posted, so the apply button shows string 3252 and
			// its click withdraws.
			info.onWall = true;
			info.lovers.Add(Lover(501, "Bob", 0));
			info.lovers.Add(Lover(502, "Amy", 1));
			Push(info);
			// The male wall is open: Bob's card; Amy is on the female wall.
			RunUntil(() => look.m_ResultGrid.transform.childCount == 1);
			Assert.Equal("Bob", look.m_ResultGrid.transform.GetChild(0).GetComponent<LoveWallItem>().m_PlayerName.text);
			Assert.Equal("Amy", LoveWallData.UserLoveWallData_Female.m_data[0].m_Charname);
			Assert.Equal(StrDictionary.GetDicByID(3252), look.m_ApplyButtonText.text);

			// On the wall, the button withdraws the post.
			List<CG_LOVEWALL_CANCEL_APPLY> cancel = Catch<CG_LOVEWALL_CANCEL_APPLY>();
			look.OnClickApply();
			Caught(cancel);

			GC_LOVEWALL_INFO off = new GC_LOVEWALL_INFO();
			// An answer with only onWall false clears the on-wall state, turning the button back
			// to posting.
			off.onWall = false;
			Push(off);
			RunUntil(() => !LoveWallData.UserOnWall);

			// Off the wall, it opens the post panel; a message over 90 bytes is refused there.
			List<CG_LOVEWALL_APPLY> apply = Catch<CG_LOVEWALL_APPLY>();
			look.OnClickApply();
			LoveWallApply panel = look.m_ApplyPanel;
			Assert.True(panel.gameObject.activeSelf);
			// 100 characters is over the 90-byte limit, so this apply sends nothing; Assert.Single
			// below proves only the second message left.
			panel.m_PlayerLoveMsg.value = new string('x', 100);
			panel.OnApply();
			panel.m_PlayerLoveMsg.value = "looking for a partner";
			panel.OnApply();
			Caught(apply);
			Frames();
			Assert.Single(apply);
			Assert.Equal("looking for a partner", apply[0].loveMsg);

			UnityEngine.Object.Destroy(root.gameObject);
			// The wall lists are static, so both are emptied for the next test.
			LoveWallData.UserLoveWallData_Male.CleanUp();
			LoveWallData.UserLoveWallData_Female.CleanUp();
		}
	}

	public class HongBaoTests : LoggedInTest
	{
		/// <summary>
		/// A guild-channel envelope of 5000 for up to 10 grabbers; only guid and sender differ.
		/// </summary>
		static _HONGBAO Envelope(ulong guid, string sender)
		{
			_HONGBAO hongBao = new _HONGBAO();
			hongBao.guid = guid;
			hongBao.senderName = sender;
			hongBao.channel = (int)CHANNEL.HONGBAO_CHANNEL_GUILD;
			hongBao.money = 5000;
			hongBao.maxCount = 10;
			return hongBao;
		}

		[Fact]
		public void TheGrabWindowListsTheChannelsEnvelopesGrabsAndTheSendWindowSends()
		{
			List<CG_HONGBAO_ASK_LIST> ask = Catch<CG_HONGBAO_ASK_LIST>();

			HongBaoRobRoot.ShowHongBao(CHANNEL.HONGBAO_CHANNEL_GUILD);
			Caught(ask);
			Assert.Equal((int)CHANNEL.HONGBAO_CHANNEL_GUILD, ask[0].channel);

			GC_HONGBAO_LIST list = new GC_HONGBAO_LIST();
			list.channel = (int)CHANNEL.HONGBAO_CHANNEL_GUILD;
			list.hongBao.Add(Envelope(11, "Ann"));
			list.hongBao.Add(Envelope(12, "Ben"));
			Push(list);
			RunUntil(() => HongBaoData.HongBaoMap.Count == 2);
			HongBaoRobItem[] rows = HongBaoRobRoot.Instance().m_ListGrid.GetComponentsInChildren<HongBaoRobItem>(true);
			// Sender names are compared sorted, so the rows' order does not matter.
			Assert.Equal(new[] { "Ann", "Ben" }, rows.Select(r => r.m_SenderNameLabel.text).OrderBy(s => s));

			// With no daily grab allowance left, a grab only shows the envelope's record.
			HongBaoRobItem ann = rows.First(r => r.rHongBao.Guid == 11);
			List<CG_HONGBAO_ROB> rob = Catch<CG_HONGBAO_ROB>();
			ann.OnRobClick();
			Frames();
			Assert.Empty(rob);
			Assert.Equal("Ann", HongBaoTips.Instance().m_SenderNameLabel.text);
			UIManager.CloseUI(UIInfo.HongBaoTips);

			// The config is serialized by hand and sent with Server.Push; the wait runs frames
			// until the limit of 1000 gives the gold-coin kind a positive amount to grab, so the
			// next grab sends.
			GC_SYNC_GAMECONFIG config = new GC_SYNC_GAMECONFIG();
			config.HongBaoMaxRobGcoinDaily = 1000;
			System.IO.MemoryStream body = new System.IO.MemoryStream();
			GC_SYNC_GAMECONFIG.Serialize(body, config);
			Assert.True(Server.Push((short)MessageID.GC.GC_SYNC_GAMECONFIG, body.ToArray()));
			RunUntil(() => HongBaoData.GetCanRobMoney(MONEYTYPE.HONGBAO_MONEYTYPE_GCOIN) > 0);
			ann.OnRobClick();
			Caught(rob);
			Assert.Equal(11ul, rob[0].guid);

			// The answer: the player got 300 of it; the row turns grabbed and the record opens.
			GC_HONGBAO_UPDATE got = new GC_HONGBAO_UPDATE();
			got.hongBao = Envelope(11, "Ann");
			got.hongBao.money = 4700;
			// The robber lists pair by index, recording the main player as taking 300; that hides
			// the row's grab button and the tips show the share against 5000.
			got.hongBao.robberGuid.Add(ObjManager.MainPlayer.GUID);
			got.hongBao.robberName.Add("Tester");
			got.hongBao.robberMoney.Add(300);
			Push(got);
			RunUntil(() => !ann.m_RobButton.gameObject.activeSelf);
			Assert.Equal("Ann", HongBaoTips.Instance().m_SenderNameLabel.text);
			Assert.Equal("300/5000", HongBaoTips.Instance().m_MoneyLabel.text);

			HongBaoSendRoot.ShowSendHongBao(CHANNEL.HONGBAO_CHANNEL_GUILD);
			RunUntil(() => null != HongBaoSendRoot.Instance() && HongBaoSendRoot.Instance().isActiveAndEnabled);
			HongBaoSendRoot send = HongBaoSendRoot.Instance();
			send.m_HongBaoDesc.value = "Happy";
			// Count and amount are typed as text: "5" and "3000" reach the packet as 5 and 3000,
			// in the channel the window was opened for.
			send.m_HongBaoCount.value = "5";
			send.m_MoneyInput.value = "3000";
			List<CG_HONGBAO_SEND> sent = Catch<CG_HONGBAO_SEND>();
			send.OnHongBaoSend();
			Caught(sent);
			Assert.Equal("Happy", sent[0].desc);
			Assert.Equal(3000, sent[0].money);
			Assert.Equal(5, sent[0].maxCount);
			Assert.Equal((int)CHANNEL.HONGBAO_CHANNEL_GUILD, sent[0].channel);

			UIManager.CloseUI(UIInfo.HongBaoRobRoot);
			UIManager.CloseUI(UIInfo.HongBaoTips);
			UIManager.CloseUI(UIInfo.HongBaoSendRoot);
			// The envelope map and daily limit are static; both are reset so later tests see no
			// envelopes and no allowance.
			HongBaoData.HongBaoMap.Clear();
			GlobeVar._GameConfig.m_nHongBaoMaxRobGcoinDaily = 0;
		}
	}

	public class MailboxTests : LoggedInTest
	{
		static GC_MAIL_UPDATE Mail(ulong key, string writer, string content, ulong time)
		{
			GC_MAIL_UPDATE mail = new GC_MAIL_UPDATE();
			mail.mailGuid = key;
			// The writer guid is the mail guid plus 100, so mail 21 has writer 121.
			mail.writerGuid = key + 100;
			mail.writerName = writer;
			mail.content = content;
			mail.writeTime = "today";
			mail.sortTime = time;
			mail.iconType = (int)MailData.MailIcon.FRIEND;
			return mail;
		}

		[Fact]
		public void MailFromTheServerFillsTheMailboxAndTheSelectedMailIsMarkedRead()
		{
			// The mailbox page of the social window.
			ReadMailLogic read = Scenes.Page<ReadMailLogic>(null, "ReadMail");
			read.gameObject.SetActive(true);
			List<CG_MAIL_OPERATION> op = Catch<CG_MAIL_OPERATION>();

			Push(Mail(21, "Alice", "first letter", 100));
			Push(Mail(22, "Bob", "second letter", 200));
			RunUntil(() => read.m_MailGrid.transform.childCount == 2);
			Assert.Equal(2, MailData.UserMailMap.Count);
			// One mail is selected and shown, and its read request reaches the server.
			string writer = read.m_MailWriter.text;
			// The test does not fix which mail is selected first, so the expected guid follows the
			// writer shown.
			ulong shown = writer == "Alice" ? 21ul : 22ul;
			Assert.Contains(writer, new[] { "Alice", "Bob" });
			Assert.Equal(writer == "Alice" ? "first letter" : "second letter", read.m_MailContent.text);
			Caught(op);
			// Contains, not Single: other operations may also arrive, but one must read the shown
			// mail.
			Assert.Contains(op, o => o.MailGuid == shown && o.OperationType == (int)CG_MAIL_OPERATION_PAK.OperationType.MOT_READ);

			GC_MAIL_DELETE del = new GC_MAIL_DELETE();
			del.mailGuid = 21;
			Push(del);
			RunUntil(() => read.m_MailGrid.transform.childCount == 1);
			Assert.False(MailData.UserMailMap.ContainsKey(21));
			// After mail 21 goes, the only row is the second writer's, with a bracketed prefix
			// ahead of the name.
			Assert.Equal("[3f1904]Bob", read.m_MailGrid.transform.GetChild(0).GetComponent<MailItem>().m_sName.text);

			UnityEngine.Object.Destroy(read.gameObject);
			// MailData is static; emptying it keeps these mails out of the next test.
			MailData.CleanMailData();
		}

		[Fact]
		public void NewMailKeepsTheSelectedMailShown()
		{
			ReadMailLogic read = Scenes.Page<ReadMailLogic>(null, "ReadMail");
			read.gameObject.SetActive(true);
			Push(Mail(21, "Alice", "first letter", 100));
			RunUntil(() => read.m_MailContent.text == "first letter");

			// The list is rebuilt for the new mail; the selected one stays selected and shown.
			Push(Mail(22, "Bob", "second letter", 200));
			RunUntil(() => read.m_MailGrid.transform.childCount == 2);
			// More frames after the rebuild give any reselection time to change the shown mail
			// before the check.
			Frames();
			Assert.Equal("Alice", read.m_MailWriter.text);
			Assert.Equal("first letter", read.m_MailContent.text);

			UnityEngine.Object.Destroy(read.gameObject);
			MailData.CleanMailData();
		}
	}

	public class ShopSellTests : LoggedInTest
	{
		/// <summary>
		/// Item id of the test's CommonItem row; the update below puts it in backpack slot 3 with
		/// guid 7001.
		/// </summary>
		const int SWORD = 90001;

		[Fact]
		public void SaleInTheItemTipsSellsTheBackpackItemToTheShop()
		{
			// A plain item of quality 1, which sells without a question.
			TestTables.Rows("CommonItem", SWORD + "\td\tSword\ti\ta\tt\t1\t1\t1\t-1\t0\t10\t0\t1\t-1\t0\t1\t1\t0\t0\t-1");
			Push(ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 3, 7001, SWORD));
			RunUntil(() => null != GameManager.PlayerDataPool.BackPack.GetItemByGuid(7001));
			Games.Item.Item sword = GameManager.PlayerDataPool.BackPack.GetItemByGuid(7001);
			Assert.NotNull(sword);

			ItemTipsController.ShowItemTooltip(sword, ItemTipsController.ShowType.Normal);
			RunUntil(() => null != ItemTipsController.Instance() && ItemTipsController.Instance().isActiveAndEnabled);
			ItemTipsButton tips = ItemTipsController.Instance().m_ItemButton;
			List<CG_SYSTEMSHOP_SELL> sell = Catch<CG_SYSTEMSHOP_SELL>();
			tips.OnClickSale();
			Caught(sell);
			Assert.Equal(7001ul, sell[0].itemGuid);

			// The server takes it out of the backpack; a second click sells nothing.
			GC_UPDATEITEM gone = ItemTests.Update((int)ItemPack.Type.TYPE_BACKPACK, 3, 0, -1);
			Push(gone);
			RunUntil(() => null == GameManager.PlayerDataPool.BackPack.GetItemByGuid(7001));
			tips.OnClickSale();
			Frames();
			Assert.Single(sell);
			UIManager.CloseUI(UIInfo.ItemTips);
		}
	}
}
