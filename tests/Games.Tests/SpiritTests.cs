/*
 * Pushes a spirits sync and checks the owned state and fragment cost it gives each spirit. It then
 * checks the spirits window's icon order, the level-up request and the locked training tab. Ember
 * is owned at level 2 with 7 fragments, and Frost is unowned with 4. Ember's icon still comes
 * first even though Frost has the lower SHOWINDEX.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class SpiritTests : LoggedInTest
	{
		[Fact]
		public void SyncGivesOwnedAndUnownedWithCostsLevellingSendsTrainingBelowItsLevelRefused()
		{
			TestTables.Rows("Spirits",
				TestTables.Row("Spirits", "ID=1", "NAME=Ember", "SHOWINDEX=2"),
				TestTables.Row("Spirits", "ID=2", "NAME=Frost", "SHOWINDEX=1"));
			TestTables.Rows("SpiritsFragmentCost",
				TestTables.Row("SpiritsFragmentCost", "ID=1", "GATHERFRAGCOST=10", "LEVELFRAGCOST_1=5", "LEVELFRAGCOST_2=6"),
				TestTables.Row("SpiritsFragmentCost", "ID=2", "GATHERFRAGCOST=10", "LEVELFRAGCOST_1=5", "LEVELFRAGCOST_2=6"));
			TestTables.Rows("SpiritsLevelupCost", "2\tc\t1500");
			GC_SYNC_SPIRITSDATA sync = new GC_SYNC_SPIRITSDATA();
			sync.functionIsOpen = true;
			sync.trainOpenLevel = 90;
			sync.spiritsData.Add(new OtherPlayerSpiritsData { id = 1, level = 2 });
			sync.spiritsData.Add(new OtherPlayerSpiritsData { id = 2, level = 0 });
			sync.fragmentCount.Add(7);
			sync.fragmentCount.Add(4);
			Push(sync);
			// RunUntil waits until both spirits are in the map before they are read.
			RunUntil(() => SpiritsData.spiritsMap.ContainsKey(2));
			SpiritsInfo ember = SpiritsData.spiritsMap[1], frost = SpiritsData.spiritsMap[2];
			Assert.True(ember.isOwned && ember.IsCanLevelup());
			// Level 2 takes LEVELFRAGCOST_2, which is 6, and Ember's 7 fragments cover it.
			Assert.Equal(6, ember.GetFragmentCost());
			Assert.False(frost.isOwned || frost.IsCanLevelup());
			// An unowned spirit costs GATHERFRAGCOST, which is 10. That is more than Frost's 4
			// fragments.
			Assert.Equal(10, frost.GetFragmentCost());

			// The spirits window's prefab: its three tabs.
			SpiritsController prefab = Resources.Load<GameObject>(UIInfo.SpiritsRoot.path).GetComponent<SpiritsController>();
			foreach (string tab in new[] { "01_Button", "02_Button", "03_Button" })
			{
				Child<TabButton>(prefab.tabController.gameObject, tab);
			}
			UIManager.ShowUI(UIInfo.SpiritsRoot);
			RunUntil(() => null != SpiritsController.Instance());
			Frames(2);
			SpiritsController window = SpiritsController.Instance();
			// Owned first.
			Assert.Equal("Ember", window.iconWindow.spiritsIcons[0].GetComponent<SpiritsIconItem>().labelName.text);
			Assert.Equal("Frost", window.iconWindow.spiritsIcons[1].GetComponent<SpiritsIconItem>().labelName.text);
			// Only two spirits exist, so the third icon stays hidden.
			Assert.False(window.iconWindow.spiritsIcons[2].activeSelf);

			List<CG_SPIRITS_UPDATE> update = Catch<CG_SPIRITS_UPDATE>();
			// Zeroing the tip day makes the click show the confirm box that OnClickOK then
			// answers.
			PlayerPreferenceData.SpiritsLevelTipDay = 0;
			window.iconWindow.OnIconClick(1);
			MessageBoxController.Instance().OnClickOK();
			Caught(update);
			Assert.Equal(1, update[0].spiritsID);

			// The sync opens training only at level 90, so clicking its tab leaves the first tab
			// highlighted.
			Click(window.tabController.GetTabButton("03_Button"));
			Assert.Equal("01_Button", window.tabController.GetHighlightTab().name);
		}
	}
}
