/*
 * Covers the pet window and its fellows. Pushed GC_UPDATE_FELLOW messages fill the fellow pack and
 * the called fellow sorts first. On the star page, a star-3 fellow sends one upgrade request once
 * the message box is confirmed, while the star-15 fellow gets no box and no second send. Picking
 * another pet in the illusion window's material list leaves exactly one preview model.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class FellowTests : LoggedInTest
	{
		static GC_UPDATE_FELLOW Update(int index, ulong guid, string name, int star)
		{
			_FELLOW f = new _FELLOW { guid = guid, dataid = 100, name = name, level = 10, starlevel = star, illusionPetID = -1, illusionPetLv = -1 };
			for (int i = 0; i < 4; i++)
			{
				f.skillid.Add(-1);
			}
			return new GC_UPDATE_FELLOW { packindex = index, fellow = f };
		}

		static void Tabs(TabController tabs, params GameObject[] pages)
		{
			for (int i = 0; i < pages.Length; i++)
			{
				// Names are the tab prefix plus i + 1, so the first page's tab is tabPet01 or
				// ListButton01; a null page leaves that tab with no target.
				Child<TabButton>(tabs.gameObject, (tabs.name.StartsWith("m_TabController") ? "tabPet0" : "ListButton0") + (i + 1)).targetObject = pages[i];
			}
		}

		[Fact]
		public void UpdatesFillThePackCalledFirstStarUpSendsAndTheTopStarIsRefused()
		{
			TestTables.Rows("FellowAttr", TestTables.Row("FellowAttr", "ID=100", "NAME=Fox", "QUALITY=1", "CALLLEVEL=1", "SOUNDID=-1", "ISSHOW=1"));
			// The pet window: its fellow list, and the star page behind the train tabs.
			PetController window = Resources.Load<GameObject>(UIInfo.PetRoot.path).GetComponent<PetController>();
			PetWindow_Star star = Scenes.Page<PetWindow_Star>(window.gameObject, "Star");
			Tabs(window.m_TabController, null, null, null, null, null);
			Tabs(window.m_TrainTabController, null, star.gameObject, null);
			Tabs(window.m_BaseTabController, null, null, null, null);
			Tabs(window.m_IllsionTabController, null, null);
			// The cast makes the lone null one page; a bare null would be taken as the params
			// array itself.
			Tabs(window.m_PictureTabController, (GameObject)null);

			Push(Update(0, 501, "Foxy", 3));
			Push(Update(1, 502, "Wolfy", 15));
			Push(new GC_CALL_FELLOW_RET { success = true, guid = 502 });
			FellowPack pack = GameManager.PlayerDataPool.FellowPack;
			RunUntil(() => pack.GetFellowCount() == 2 && pack.GetFellowByGuid(502).Called);
			// The called 502 comes before 501 though it was pushed into pack index 1.
			Assert.Equal(new ulong[] { 502, 501 }, pack.GetSortList().ConvertAll(f => f.Guid));

			PetController.s_tabpage = PetController.TABPAGE.ONLYTRAIN;
			PetController.s_selectguid = 501;
			// The static tab page and selected guid are set first, so they are in place when
			// ShowUI opens the window with OnOpenPetUI.
			UIManager.ShowUI(UIInfo.PetRoot, PetController.OnOpenPetUI);
			Frames(2);
			PetController pets = PetController.Instance();
			// The server's game config opens the star page.
			Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenFellowStar = true;
			// The finally puts the config flag back even if ChangeTab throws, so later tests do
			// not see the star page opened.
			try
			{
				Assert.True(pets.m_TrainTabController.ChangeTab("ListButton02"));
			}
			finally
			{
				Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenFellowStar = false;
			}
			List<CG_UPGRADE_FELLOW_STARLEVEL> up = Catch<CG_UPGRADE_FELLOW_STARLEVEL>();
			PetWindow_Star.Instance().OnClickStar();
			MessageBoxController.Instance().OnClickOK();
			Caught(up);
			Assert.Equal(501UL, up[0].fellowguid);

			pets.OnFellowClick(pack.GetFellowByGuid(502));
			PetWindow_Star.Instance().OnClickStar();
			MessageBoxController box = MessageBoxController.Instance();
			// Either no box exists or it is hidden, so there is nothing to confirm for the star-15
			// fellow.
			Assert.True(null == box || !box.gameObject.activeInHierarchy);
			Frames();
			Assert.Single(up);
		}

		[Fact]
		public void ClickingAnotherMaterialPetReplacesThePreviewModel()
		{
			TestTables.Rows("FellowAttr", TestTables.Row("FellowAttr", "ID=100", "NAME=Fox", "FAKEOBJID=7", "QUALITY=1", "CALLLEVEL=1", "SOUNDID=-1", "ISSHOW=1"));
			TestTables.Rows("FakeObject", TestTables.Row("FakeObject", "ID=7"));
			Push(Update(0, 501, "Foxy", 3));
			Push(Update(1, 502, "Wolfy", 3));
			RunUntil(() => GameManager.PlayerDataPool.FellowPack.GetFellowCount() == 2);

			// Opening the material list previews the first pet; the player then picks the second.
			PetWindow_IllusionCommon illusion = Child<PetWindow_IllusionCommon>(null, "Illusion");
			illusion.OnClickAddPetMaterialPet();
			illusion.m_MaterialWndFellowListGrid.transform.Find("1001").GetComponent<PetMaterailListItem>().OnClickMaterialListItem();
			Frames();
			int models = 0;
			foreach (Transform child in illusion.m_ModelView.transform)
			{
				models += child.name == PetWindow_IllusionCommon.FAKEOBJ_NAME2 ? 1 : 0;
			}
			// Counting instead of finding one shows the first pet's model was replaced rather than
			// kept beside the second.
			Assert.Equal(1, models);
		}
	}
}
