/*
 * Covers the object manager's lookups by server id, a character's move and its arrival notice, a
 * teleport packet for a non-player character, and a chain effect hung under its caster. Each test
 * first resets the engine loop and clears the pools, so objects from earlier tests never answer a
 * lookup. Work that finishes on a later frame is checked only after EngineLoop.RunFrame or RunFor
 * has run.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class ObjTests
	{
		/// <summary>
		/// Puts the object at (x, 0, z) with a move speed of 5, so Data(12, 4f, 4f) is expected to
		/// stand at (4, 0, 4).
		/// </summary>
		static Obj_Init_Data Data(int serverId, float x, float z)
		{
			Obj_Init_Data data = new Obj_Init_Data();
			data.m_ServerID = serverId;
			data.m_fX = x;
			data.m_fZ = z;
			data.m_fMoveSpeed = 5f;
			return data;
		}

		[Fact]
		public void ObjectsAreKeptByServerIdUntilRemoved()
		{
			EngineLoop.Reset();
			ObjManager.CleanPools();
			ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_MAIN_PLAYER, Data(7, 1f, 2f));
			ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, Data(12, 4f, 4f));

			Obj_Char npc = ObjManager.FindObjCharInScene(12);
			Assert.True(npc.IsNpc());
			Assert.Equal(new Vector3(4f, 0f, 4f), npc.Position);
			Assert.Equal(7, ObjManager.MainPlayer.ServerID);

			ObjManager.RemoveObj(7);
			// The removal is asserted only after a frame has run. The NPC with id 12 must still be
			// the same instance, so removing one id leaves the others in place.
			EngineLoop.RunFrame();

			Assert.Null(ObjManager.MainPlayer);
			Assert.False(ObjManager.IsObjExist(7));
			Assert.Same(npc, ObjManager.FindObjInScene(12));
		}

		[Fact]
		public void MoveArrivesAndCallsTheMoveOverNotifyOnce()
		{
			EngineLoop.Reset();
			ObjManager.CleanPools();
			Obj_Char npc = ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, Data(3, 0f, 0f));
			int arrived = 0;
			npc.MoveTo(new Vector3(1f, 0f, 0f));
			// The notice is added after MoveTo has started and is still expected to fire for that
			// move. One unit at speed 5 takes 0.2 s, well inside the one-second run, and the count
			// must be exactly 1.
			npc.AddMoveOverNotify(() => arrived++);

			EngineLoop.RunFor(1f);

			Assert.False(npc.IsMoving);
			Assert.Equal(1, arrived);
			Assert.Equal(new Vector3(1f, 0f, 0f), npc.Position);
		}

		[Fact]
		public void TeleMoveMovesACharacterThatIsNotTheMainPlayer()
		{
			EngineLoop.Reset();
			ObjManager.CleanPools();
			Obj_Char npc = ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, Data(5, 0f, 0f));
			ProtobufPacket.GC_TELEMOVE packet = new ProtobufPacket.GC_TELEMOVE();
			packet.objId = 5;
			packet.targetPosX = 2f;
			packet.targetPosZ = 0f;

			// Object 5 is an NPC, not the main player, and the packet's target (2, 0) is expected
			// as its position after a second of frames.
			GC_TELEMOVE_Handler.ReceivePacket(packet);
			EngineLoop.RunFor(1f);

			Assert.Equal(new Vector3(2f, 0f, 0f), npc.Position);
		}

		[Fact]
		public void ChainLightningHangsUnderTheCasterAndPointsAtItsTarget()
		{
			EngineLoop.Reset();
			ObjManager.CleanPools();
			GameObject prefab = new GameObject("chain");
			prefab.AddComponent<LightingChain>();
			Resources.Register("Prefab/Effect/9001", prefab);
			Obj_Char caster = ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, Data(1, 0f, 0f));
			// The target stands 4 units along z from the caster, so the chain has a length to
			// point across and its scale is not zero.
			ObjManager.NewCharacterObj(OBJ_TYPE.OBJ_NPC, Data(2, 0f, 4f));
			ProtobufPacket.GC_PLAY_LIANTIAOEFFECT packet = new ProtobufPacket.GC_PLAY_LIANTIAOEFFECT();
			packet.ObjID = 1;
			packet.tarObjID = 2;
			packet.EffectID = 9001;

			GC_PLAY_LIANTIAOEFFECT_Handler.ReceivePacket(packet);

			Transform effect = caster.transform.Find("9001");
			Assert.NotNull(effect.GetComponent<LightingChain>());
			Assert.NotEqual(Vector3.zero, effect.localScale);
			// The effect is expected to be gone from the caster's children only after a frame has
			// run.
			caster.StopEffect(9001, true);
			EngineLoop.RunFrame();
			Assert.Null(caster.transform.Find("9001"));
		}
	}
}
