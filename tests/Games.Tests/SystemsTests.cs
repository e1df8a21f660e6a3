/*
 * Feeds treasure and new-guide packets straight to their handlers, without a login, and checks the
 * static data they change. The treasure lists and guide state are static, so the test clears or
 * overwrites them first. It also removes its delegates afterwards.
 */
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class SystemsTests
	{
		[Fact]
		public void TreasureDataReplacesOnlyTheListItsPacketNamesAndTellsThatWindow()
		{
			TreasureData.TreasureList.Clear();
			TreasureData.MyTreasureList.Clear();
			int nTreasureCalls = 0;
			int nMyCalls = 0;
			TreasureData.UpdateTreasureDelegate onTreasure = () => nTreasureCalls++;
			TreasureData.UpdateTreasureDelegate onMine = () => nMyCalls++;
			// A counter on each event shows that each packet tells only its own window.
			TreasureData.delUpdateTreasure += onTreasure;
			TreasureData.delUpdateMyTreasure += onMine;
			try
			{
				GC_TREASURE_DATA offer = new GC_TREASURE_DATA();
				offer.type = TreasureData.TYPE_TREASURE;
				offer.guid.Add(7);
				offer.itemId.Add(801);
				offer.remainTimes.Add(3);
				GC_TREASURE_DATA_Handler.ReceivePacket(offer);

				GC_TREASURE_DATA mine = new GC_TREASURE_DATA();
				mine.type = TreasureData.TYPE_MYTREASURE;
				mine.guid.Add(9);
				mine.itemId.Add(802);
				mine.myTimes.Add(2);
				GC_TREASURE_DATA_Handler.ReceivePacket(mine);

				Assert.Single(TreasureData.TreasureList);
				Assert.Equal(3, TreasureData.TreasureList[0].remainTimes);
				Assert.Single(TreasureData.MyTreasureList);
				Assert.Equal(2, TreasureData.MyTreasureList[0].myTimes);
				Assert.True(TreasureData.MyTreasureList[0].IsValid());
				Assert.Equal(1, nTreasureCalls);
				Assert.Equal(1, nMyCalls);
			}
			finally
			{
				// Unsubscribing keeps these counters out of later tests that fire the same static
				// events.
				TreasureData.delUpdateTreasure -= onTreasure;
				TreasureData.delUpdateMyTreasure -= onMine;
			}
		}

		[Fact]
		public void ServerGuideStartsAtStepOneAndTypeNoneEndsIt()
		{
			GC_UI_NEWGUIDE start = new GC_UI_NEWGUIDE();
			start.guidType = (int)GUIDE_TYPE.TYPE_REFINE;
			GC_UI_NEWGUIDE_Handler.ReceivePacket(start);
			Assert.Equal(GUIDE_TYPE.TYPE_REFINE, NewGuide.gType);
			// Starting a guide sets its type and puts the step at 1.
			Assert.Equal(1, NewGuide.gStep);

			GC_UI_NEWGUIDE none = new GC_UI_NEWGUIDE();
			none.guidType = (int)GUIDE_TYPE.TYPE_NONE;
			GC_UI_NEWGUIDE_Handler.ReceivePacket(none);
			Assert.False(NewGuide.IsInGuide());
			Assert.Equal(0, NewGuide.gStep);
		}
	}
}
