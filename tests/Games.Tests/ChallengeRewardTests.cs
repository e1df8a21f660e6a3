using System.Collections.Generic;
using Games.Table;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class ChallengeRewardTests : LoggedInTest
	{
		// The window's placeholder prefab (until the launcher registers one): result sprites and labels.
		static ChallengeRewardLogic RegisterWindow()
		{
			GameObject prefab = new GameObject(UIInfo.ChallengeReward.name);
			prefab.SetActive(false);
			ChallengeRewardLogic view = prefab.AddComponent<ChallengeRewardLogic>();
			view.WinSpr = Child(prefab, "Win");
			view.LoseSpr = Child(prefab, "Lose");
			view.LableResult = Child(prefab, "Result").AddComponent<UILabel>();
			view.LablePos = Child(prefab, "Pos").AddComponent<UILabel>();
			Resources.Register(UIInfo.ChallengeReward.path, prefab);
			return view;
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject child = new GameObject(name);
			child.transform.parent = parent.transform;
			return child;
		}

		// A StrDictionary row of this test's own.
		static void Text(int id, string text)
		{
			Dictionary<int, List<object>> rows = new Dictionary<int, List<object>>();
			Tab_StrDictionary.SerializableTable(new[] { id.ToString(), "challenge", text }, id, rows);
			TableManager.GetStrDictionary()[id] = rows[id].ConvertAll(row => (Tab_StrDictionary)row);
		}

		// The window once the pushed reward has reached it and it has started.
		static ChallengeRewardLogic Opened()
		{
			RunUntil(() => null != ChallengeRewardLogic.Instance());
			Frames(1);
			return ChallengeRewardLogic.Instance();
		}

		[Fact]
		public void ASecondRewardOpensTheWindowAfreshWithItsOwnFigures()
		{
			RegisterWindow();
			Text(1261, "Fairy gained: {0}");
			Text(1806, "New rank: {0}");
			Text(1808, "Rank unchanged");
			try
			{
				Push(new GC_CHALLENGE_REWARD { isLose = 0, fairyVal = 77, newPos = 4, upPos = 1 });
				ChallengeRewardLogic first = Opened();
				Assert.True(first.WinSpr.activeSelf);
				Assert.Equal("Fairy gained: 77", first.LableResult.text);
				Assert.Equal("New rank: 5", first.LablePos.text);
				first.ChallengeOkCallBack();
				Frames(2);
				Assert.Null(ChallengeRewardLogic.Instance());

				Push(new GC_CHALLENGE_REWARD { isLose = 1, fairyVal = 10, newPos = 9, upPos = 0 });
				ChallengeRewardLogic second = Opened();
				Assert.True(second.gameObject.activeInHierarchy);
				Assert.False(second.WinSpr.activeSelf);
				Assert.True(second.LoseSpr.activeSelf);
				Assert.Equal("Fairy gained: 10", second.LableResult.text);
				Assert.Equal("Rank unchanged", second.LablePos.text);
			}
			finally
			{
				TableManager.InitTable_StrDictionary();
			}
		}
	}
}
