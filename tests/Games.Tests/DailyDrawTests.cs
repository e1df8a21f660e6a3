/*
 * Checks that the daily draw wheel takes its bonus counts from a pushed GC_UPDATE_DAILYDRAWDATA,
 * and that a second pool pushed while the page is active changes the first element with no frame
 * run in between.
 */
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// The daily draw wheel (a page of the welfare window).
	public class DailyDrawTests : LoggedInTest
	{
		/// <summary>
		/// Even slots, slot 0 among them, get even and odd slots get odd, so Pool(1, 2) puts bonus
		/// id 1 in slot 0.
		/// </summary>
		static GC_UPDATE_DAILYDRAWDATA Pool(int even, int odd)
		{
			GC_UPDATE_DAILYDRAWDATA pool = new GC_UPDATE_DAILYDRAWDATA();
			for (int i = 0; i < DailyDrawData.BONUS_COUNT; i++)
			{
				pool.bonusid.Add(i % 2 == 0 ? even : odd);
			}
			return pool;
		}

		[Fact]
		public void PoolPushedWhileTheWheelIsOpenShowsAtOnce()
		{
			TestTables.Rows("CommonItem", "1001\tPotion\tPotion\t0\t0\tabout Potion\t3\t2\t2\t0\t0\t10\t1\t1\t-1\t1\t1\t1\t1\t1\t-1");
			TestTables.Rows("DailyDrawBonus", "1\td\t1\t2\t50\t-1\t0", "2\td\t1\t-1\t-1\t1001\t3");
			Push(Pool(1, 2));
			// The wheel is a page of the welfare window.
			GameObject wheel = Scenes.Page<DailyDrawWindow>(null, "DailyDraw").gameObject;
			wheel.SetActive(true);
			Frames(3);
			DailyDrawWindow window = DailyDrawWindow.Instance();
			Assert.Equal("50", window.m_BonusElement[0].m_Count.text);

			Push(Pool(2, 2));

			Assert.Equal("3", window.m_BonusElement[0].m_Count.text);
			Object.Destroy(wheel);
		}
	}
}
