using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class WindowTests
	{
		[Fact]
		public void DuelHpPacketFillsTheBarOfTheFighterItNames()
		{
			EngineLoop.Reset();
			GameObject frame = new GameObject("LiveShowPKViewerFrame");
			LiveShowDuelViewLogic view = frame.AddComponent<LiveShowDuelViewLogic>();
			view.m_AskPlayerHpSlider = frame.AddComponent<UISlider>();
			view.m_AskPlayerHpLabel = new GameObject("AskHp").AddComponent<UILabel>();
			view.m_AnswerPlayerHpSlider = new GameObject("AnswerBar").AddComponent<UISlider>();
			view.m_AnswerPlayerHpLabel = new GameObject("AnswerHp").AddComponent<UILabel>();

			// Role type 2 is the answering fighter; any other the asking one, whose HP above the
			// maximum is shown as full.
			GC_DUELROOMFIGHTERHP_Handler.ReceivePacket(new ProtobufPacket.GC_DUELROOMFIGHTERHP { roleType = 2, FightPlayerMaxHp = 200, FightPlayerHp = 50 });
			GC_DUELROOMFIGHTERHP_Handler.ReceivePacket(new ProtobufPacket.GC_DUELROOMFIGHTERHP { roleType = 1, FightPlayerMaxHp = 100, FightPlayerHp = 120 });

			Assert.Equal(0.25f, view.m_AnswerPlayerHpSlider.value, 3);
			Assert.Equal("50/200", view.m_AnswerPlayerHpLabel.text);
			Assert.Equal(1f, view.m_AskPlayerHpSlider.value, 3);
			Assert.Equal("100/100", view.m_AskPlayerHpLabel.text);
		}
	}
}
