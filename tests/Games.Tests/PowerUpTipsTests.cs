/*
 * Checks the power-up scores and tips: a pushed GC_POWERUP_LIST sets each type's score, and with
 * the tips opened in the game config the knapsack's power button sends nothing and opens no tips
 * at level 10, but at level 60 sends a BEPOWER_CLICK option and shows the table's recommended
 * combat of 5000.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class PowerUpTipsTests : LoggedInTest
	{
		[Fact]
		public void ScoresAreKeptBelowTheOpenLevelRefusedAboveItSent()
		{
			TestTables.Rows("PowerUpTips_RecommendCombat", TestTables.Row("PowerUpTips_RecommendCombat", "ID=1", "MINLEVEL=1", "MAXLEVEL=100", "MAXVIP=20", "COMBATVALUE=5000"));
			ItemTests.Knapsack();
			GC_POWERUP_LIST list = new GC_POWERUP_LIST();
			// Entries pair by index across type, score and level: type 1 scores 1000 and type 2
			// scores 2500, read back below as the player-base and equipment scores.
			list.type.Add(1);
			list.score.Add(1000);
			list.level.Add(2);
			list.type.Add(2);
			list.score.Add(2500);
			list.level.Add(3);
			Push(list);
			RunUntil(() => BePowerData.GetScore(BePowerData.BePowerType.BPTDEFINE_EQUIP) == 2500);
			Assert.Equal(1000, BePowerData.GetScore(BePowerData.BePowerType.BPTDEFINE_PLAYERBASE));

			// The server's game config opens the tips.
			GlobeVar._GameConfig.OpenPowerUpTips = true;
			// The config flag is global, so finally turns it off again even when an assertion
			// fails.
			try
			{
				List<CG_POWERUPTIPS_OPT> opt = Catch<CG_POWERUPTIPS_OPT>();
				UIManager.ShowUI(UIInfo.Knapsack);
				Frames(2);
				ObjManager.MainPlayer.Level = 10;
				KnapsackWindow.Instance().OnBePowerClick();
				Frames();
				Assert.Empty(opt);
				Assert.Null(PowerUpTips_Controller.Instance());
				ObjManager.MainPlayer.Level = 60;
				KnapsackWindow.Instance().OnBePowerClick();
				Caught(opt);
				Assert.Equal((int)POWERUP_OPT_TYPE.BEPOWER_CLICK, opt[0].optType);
				Assert.Equal("5000", PowerUpTips_Controller.Instance().m_RecommendCombatLabel.text);
			}
			finally
			{
				GlobeVar._GameConfig.OpenPowerUpTips = false;
			}
		}
	}
}
