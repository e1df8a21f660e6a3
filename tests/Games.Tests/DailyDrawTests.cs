using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// The daily draw wheel (a page of the welfare window).
	public class DailyDrawTests : JobTest
	{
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
			Rows("CommonItem", "DailyDrawBonus");
			Push(Pool(1, 2));
			GameObject wheel = Object.Instantiate(Prefab<DailyDrawWindow>("Prefab/UI/DailyDraw", 16).gameObject);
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
