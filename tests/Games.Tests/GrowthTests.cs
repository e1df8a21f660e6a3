/*
 * Checks a fashion row and the pet page of the power-up tips against pushed data. A fashion
 * missing from GC_FASHION_SYNC shows its disabled picture and an owned one does not, on the same
 * row initialised again; the pet page shows the called fellow's name.
 */
using Games.Fashion;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// Growth: fashions, fellows.
	public class GrowthTests : LoggedInTest
	{
		[Fact]
		public void UnownedFashionIsListedDisabled()
		{
			TestTables.Rows("FashionData",
				"201\td\t1\t5\tRed Hair\t0\t0\ta\ti\tred\t1\tred\t0\t0\t0\t0\t1\t1\t-1\t-1\t-1\t-1\t-1\t0",
				"202\td\t1\t6\tBlue Hair\t0\t0\ta\ti2\tblue\t1\tblue\t0\t0\t0\t0\t2\t1\t-1\t-1\t-1\t-1\t-1\t0");
			// The four lists run in parallel, one entry per owned fashion, so 201 is the only one
			// owned.
			GC_FASHION_SYNC sync = new GC_FASHION_SYNC();
			sync.FashionId.Add(201);
			sync.Deadline.Add(-1);
			sync.CurColor.Add(-1);
			sync.ColorCollect.Add(0);
			Push(sync);
			// A fashion row of the fashion window.
			FashionItem item = Scenes.Page<FashionItem>(null, "FashionItem");
			item.gameObject.SetActive(true);

			item.Init(202, FashionItem.ItemType.Normal);

			Assert.Equal(202, item.FashionId);
			Assert.True(item.m_DisablePic.activeSelf);
			Assert.False(GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(202));
			item.Init(201, FashionItem.ItemType.Normal);
			Assert.False(item.m_DisablePic.activeSelf);
		}

		/// <summary>
		/// Four empty skill slots (-1) and no illusion pet, the same shape as FellowTests builds.
		/// </summary>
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
			TestTables.Rows("FellowAttr", "100\tf\tFox\ta\ti\t0\t0\t0\t1\t1\t1\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t0\t-1\t0\t0\t0\t1\t0\t0");
			ObjManager.MainPlayer.Level = 60;
			Push(new GC_UPDATE_FELLOW { packindex = 0, fellow = Fellow(501, "Foxy") });
			Push(new GC_UPDATE_FELLOW { packindex = 1, fellow = Fellow(502, "Wolfy") });
			Push(new GC_CALL_FELLOW_RET { success = true, guid = 502 });

			// The pet page of the power-up tips.
			PowerUpTips_PetLogic tips = Scenes.Page<PowerUpTips_PetLogic>(null, "PowerUpTips_Pet");
			GameObject page = tips.gameObject;
			// The page is activated only after the pushes, and shows Wolfy, the called fellow at
			// pack index 1, rather than the first.
			page.SetActive(true);

			Assert.Equal("Wolfy", tips.m_FellowNameLabel.text);
			Object.Destroy(page);
		}
	}
}
