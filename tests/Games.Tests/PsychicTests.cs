/*
 * Opens the role view's psychic page and drives it with server packets: a sync sets two psychics
 * and the current slot, an equip moves slot 0 to the other psychic, and a level up swaps in the
 * next row's data id. Each step checks the player's PsychicData, and the list's level labels
 * follow the table's LEVEL column.
 */
using System.Collections.Generic;
using Games.Psychic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class PsychicTests : LoggedInTest
	{
		[Fact]
		public void SyncEquipAndLevelUpKeepTheDataAndTheOpenList()
		{
			TestTables.Rows("PsychicAttr",
				TestTables.Row("PsychicAttr", "ID=401", "NAME=Calm", "LEVEL=1", "NEXTPSYCHIC=403"),
				TestTables.Row("PsychicAttr", "ID=402", "NAME=Fury", "LEVEL=1", "NEXTPSYCHIC=-1"),
				TestTables.Row("PsychicAttr", "ID=403", "NAME=Calm", "LEVEL=2", "NEXTPSYCHIC=-1"));
			// The psychic page of the role view, open.
			PsychicWindow window = Scenes.Page<PsychicWindow>(new GameObject("RoleView"), "PsychicWindow");
			window.gameObject.SetActive(true);
			PsychicData data = GameManager.PlayerDataPool.PlayerPsychic;

			GC_PSYCHIC_SYNC sync = new GC_PSYCHIC_SYNC();
			sync.Guid.AddRange(new ulong[] { 1, 2 });
			sync.DataId.AddRange(new[] { 401, 402 });
			// TotalSlot pairs with Guid by index: psychic 1 gets -1 and psychic 2 gets slot 0.
			sync.TotalSlot.AddRange(new[] { -1, 0 });
			sync.Exp.AddRange(new[] { 10, 0 });
			sync.CurSlot = 1;
			Push(sync);
			RunUntil(() => 2 == data.PsychicList.Count);
			Assert.Equal(1, data.CurSlot);
			Assert.Equal(0, data.GetPsychic(2).TotalSlot);
			Assert.Equal(new[] { "1", "1" }, Levels(window));

			Push(new GC_PSYCHIC_EQUIP { Guid = 1, TotalSlot = 0 });
			RunUntil(() => 0 == data.GetPsychic(1).TotalSlot);
			// Equipping psychic 1 in slot 0 also takes that slot from psychic 2, which drops to
			// -1.
			Assert.Equal(-1, data.GetPsychic(2).TotalSlot);

			// Row 401 names 403 as its next psychic; moving psychic 1 to 403 turns its label from
			// "1" to "2", read after two more frames.
			Push(new GC_PSYCHIC_LEVELUP { Guid = 1, DataId = 403, Exp = 5 });
			RunUntil(() => 403 == data.GetPsychic(1).DataId);
			Assert.Equal(5, data.GetPsychic(1).Exp);
			Frames(2);
			Assert.Equal(new[] { "2", "1" }, Levels(window));
			// The page was built under a new RoleView object; destroying that parent removes both.
			Object.Destroy(window.transform.parent.gameObject);
		}

		// The level labels of the psychics listed in the open window, in order.
		static List<string> Levels(PsychicWindow window)
		{
			List<string> levels = new List<string>();
			foreach (PsychicItem item in window.m_PsychicGrid.GetComponentsInChildren<PsychicItem>())
			{
				levels.Add(item.m_LevelLabel.text);
			}
			return levels;
		}
	}
}
