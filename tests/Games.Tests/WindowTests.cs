/*
 * Tests two packet handlers that fill windows. The duel HP packet sets the HP bar and label of the
 * fighter named by its role type. The combat result packet opens the reward window from its
 * registered prefab and shows win or lose, score and score change. A second result packet updates
 * the same open window at once.
 */
using ProtobufPacket;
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

			// 50 of 200 fills a quarter of the answering fighter's bar.
			Assert.Equal(0.25f, view.m_AnswerPlayerHpSlider.value, 3);
			Assert.Equal("50/200", view.m_AnswerPlayerHpLabel.text);
			// 120 HP against a maximum of 100 is clamped to a full bar, and the label reads
			// "100/100".
			Assert.Equal(1f, view.m_AskPlayerHpSlider.value, 3);
			Assert.Equal("100/100", view.m_AskPlayerHpLabel.text);
		}

		/// <summary>
		/// Creates a child GameObject under the parent and returns the component added to it, so
		/// the reward prefab's labels sit inside the prefab.
		/// </summary>
		static T AddChild<T>(GameObject parent, string name) where T : Component
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child.AddComponent<T>();
		}

		[Fact]
		public void BWPPCombatResultOpensTheRewardWindowWithTheFigures()
		{
			EngineLoop.Reset();
			GameObject prefab = new GameObject(UIInfo.BWPPReward.name);
			// The window that opens is a new instance of this inactive prefab, not the prefab's
			// own component, as NotSame checks.
			prefab.SetActive(false);
			BWPPRewardController view = prefab.AddComponent<BWPPRewardController>();
			view.m_WinObj = new GameObject("Win");
			view.m_WinObj.transform.parent = prefab.transform;
			view.m_LoseObj = new GameObject("Lose");
			view.m_LoseObj.transform.parent = prefab.transform;
			view.m_ScoreLabel = AddChild<UILabel>(prefab, "Score");
			view.m_AddScoreLabel = AddChild<UILabel>(prefab, "Add");
			view.m_ExpLabel = AddChild<UILabel>(prefab, "Exp");
			view.m_HonourLabel = AddChild<UILabel>(prefab, "Honour");
			view.m_SilverLabel = AddChild<UILabel>(prefab, "Silver");
			// The prefab is registered under the reward window's path so the handler can load it
			// when it opens the window.
			Resources.Register(UIInfo.BWPPReward.path, prefab);

			// isWin 0 shows the lose object and hides the win object; nAdd -20 keeps its minus
			// sign.
			GC_BWPPCOMBAT_RESULT_Handler.ReceivePacket(new GC_BWPPCOMBAT_RESULT { isWin = 0, nScore = 980, nAdd = -20, nExp = 300, nHonour = 5, nSilver = 100 });

			BWPPRewardController window = BWPPRewardController.Instance();
			Assert.NotSame(view, window);
			Assert.True(window.gameObject.activeInHierarchy);
			Assert.False(window.m_WinObj.activeSelf);
			Assert.True(window.m_LoseObj.activeSelf);
			Assert.Equal("980", window.m_ScoreLabel.text);
			Assert.Equal("-20", window.m_AddScoreLabel.text);

			// A second result while the window is open shows at once.
			GC_BWPPCOMBAT_RESULT_Handler.ReceivePacket(new GC_BWPPCOMBAT_RESULT { isWin = 1, nScore = 1000, nAdd = 20 });
			Assert.True(window.m_WinObj.activeSelf);
			// A positive change gets a plus sign, so 20 shows as "+20".
			Assert.Equal("+20", window.m_AddScoreLabel.text);
		}
	}
}
