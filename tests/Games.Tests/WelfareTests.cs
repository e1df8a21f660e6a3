/*
 * Tests the welfare window's daily draw and chess board pages. A draw-data packet fills the
 * wheel's sixteen slots, and a draw with no free draws left shows a centre notice and sends
 * nothing. Opening the chess board asks the server for its info, shows the progress it returns,
 * and a cell click that is confirmed in the message box sends that cell's index.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class WelfareTests : LoggedInTest
	{
		[Fact]
		public void DrawDataFillsTheWheelAFreeDrawWithNoneLeftIsRefusedTheChessBoardOpensTheCell()
		{
			TestTables.Rows("CommonItem", TestTables.Row("CommonItem", "ID=1001", "NAME=Jade Pack", "CLASSID=3", "STALLID=-1"));
			TestTables.Rows("DailyDrawBonus", "1\td\t1\t2\t50\t-1\t0", "2\td\t1\t-1\t-1\t1001\t3");
			TestTables.Rows("StrDictionary", "5706\tdraw no free\tNo free draws left");
			GC_UPDATE_DAILYDRAWDATA draw = new GC_UPDATE_DAILYDRAWDATA();
			// The slots alternate between bonus 1 and bonus 2, so slot 0 holds bonus 1 and slot 15
			// holds bonus 2.
			for (int i = 0; i < 16; i++)
			{
				draw.bonusid.Add(i % 2 + 1);
			}
			Push(draw);
			// Waits until the last slot holds its bonus, which shows the whole packet has been
			// applied.
			RunUntil(() => 2 == GameManager.PlayerDataPool.m_DailyDrawData.BonusID[15]);
			ObjManager.MainPlayer.Level = 20;
			Push(new GC_SYN_ATTR { CurYuanBao = 100 });

			// The daily draw and chess board pages of the welfare window, open.
			GameObject welfare = new GameObject("FuLiRoot");
			DailyDrawWindow wheel = Scenes.Page<DailyDrawWindow>(welfare, "DailyDraw");
			// The draw is only enabled while this flag is set; the finally block clears it so
			// other tests see the draw closed.
			GlobeVar._GameConfig.m_bDailyDrawOpen = true;
			try
			{
				wheel.gameObject.SetActive(true);
				// The counts of bonus 1 and bonus 2 show as 50 and 3.
				Assert.Equal("50", wheel.m_BonusElement[0].m_Count.text);
				Assert.Equal("3", wheel.m_BonusElement[15].m_Count.text);
				List<CG_DRAW_DAILYDRAWBONUS> drawn = Catch<CG_DRAW_DAILYDRAWBONUS>();
				wheel.DrawBonus();
				// The refusal shows dictionary entry 5706 as a centre notice, and the caught list
				// stays empty.
				RunUntil(() => CentreNoticeController.Instance().m_NoticeLabel[1].text == "No free draws left");
				Assert.Empty(drawn);
			}
			finally
			{
				GlobeVar._GameConfig.m_bDailyDrawOpen = false;
			}

			List<CG_REQ_CHESSBOARD_INFO> ask = Catch<CG_REQ_CHESSBOARD_INFO>();
			ChessBoardController board = Scenes.Page<ChessBoardController>(welfare, "ChessBoard");
			// Activating the page sends the request for board info.
			board.gameObject.SetActive(true);
			Caught(ask);
			Push(new GC_REQ_CHESSBOARD_INFO { CurNeedBindMoney = 30, CurProcess = 4, TotalProcess = 56, RemainingDays = 3 });
			// The label shows CurProcess over TotalProcess.
			Assert.Equal("4/56", board.m_Process.text);
			List<CG_OPEN_CHESSBOARD_CELL_INFO> open = Catch<CG_OPEN_CHESSBOARD_CELL_INFO>();
			// The cell click only sends after the message box's OK.
			board.OnClickChessBoardCell(7);
			MessageBoxController.Instance().OnClickOK();
			Caught(open);
			Assert.Equal(7, open[0].OpenIndex);
			Object.Destroy(welfare);
		}
	}
}
