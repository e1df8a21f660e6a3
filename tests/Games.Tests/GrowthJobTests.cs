using Games.Fashion;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// Growth: fashions, fellows.
	public class GrowthJobTests : JobTest
	{
		[Fact]
		public void UnownedFashionIsListedDisabled()
		{
			Rows("FashionData");
			GC_FASHION_SYNC sync = new GC_FASHION_SYNC();
			sync.FashionId.Add(201);
			sync.Deadline.Add(-1);
			sync.CurColor.Add(-1);
			sync.ColorCollect.Add(0);
			Push(sync);
			FashionItem item = Prefab<FashionItem>("Prefab/UI/FashionItem");
			item.gameObject.SetActive(true);

			item.Init(202, FashionItem.ItemType.Normal);

			Assert.Equal(202, item.FashionId);
			Assert.True(item.m_DisablePic.activeSelf);
			Assert.False(GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(202));
			item.Init(201, FashionItem.ItemType.Normal);
			Assert.False(item.m_DisablePic.activeSelf);
		}

		static _FELLOW Fellow(ulong guid, string name)
		{
			_FELLOW fellow = new _FELLOW();
			fellow.guid = guid;
			fellow.dataid = 100;
			fellow.name = name;
			fellow.level = 10;
			for (int i = 0; i < 4; i++)
			{
				fellow.skillid.Add(-1);
			}
			fellow.illusionPetID = -1;
			fellow.illusionPetLv = -1;
			return fellow;
		}

		[Fact]
		public void CalledFellowShowsInThePowerUpTips()
		{
			Rows("FellowAttr");
			MainPlayer(60);
			Push(new GC_UPDATE_FELLOW { packindex = 0, fellow = Fellow(501, "Foxy") });
			Push(new GC_UPDATE_FELLOW { packindex = 1, fellow = Fellow(502, "Wolfy") });
			Push(new GC_CALL_FELLOW_RET { success = true, guid = 502 });

			GameObject page = Object.Instantiate(Prefab<PowerUpTips_PetLogic>("Prefab/UI/PowerUpTips_Pet", 0).gameObject);
			page.SetActive(true);
			PowerUpTips_PetLogic tips = page.GetComponent<PowerUpTips_PetLogic>();

			Assert.Equal("Wolfy", tips.m_FellowNameLabel.text);
			Object.Destroy(page);
		}
	}
}
