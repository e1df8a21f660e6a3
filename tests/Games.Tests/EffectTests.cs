/*
 * Checks that GC_PLAY_EFFECT for ObjID 601 hangs a child named by its EffectID under the NPC
 * created with server id 601, with the prefab for that id registered beforehand.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// Effects the server plays on a character in the scene.
	public class EffectTests : LoggedInTest
	{
		[Fact]
		public void PlayEffectHangsTheEffectUnderTheCharacter()
		{
			Obj_Init_Data data = new Obj_Init_Data();
			data.m_ServerID = 601;
			data.m_fMoveSpeed = 5f;
			Obj_Char npc = ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, data);
			Resources.Register("Prefab/Effect/77", new GameObject("eff77"));

			Push(new GC_PLAY_EFFECT { ObjID = 601, EffectID = 77 });

			Assert.NotNull(npc.transform.Find("77"));
		}
	}
}
