using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class ChallengeRewardTests : JobTest
	{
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
			Rows("StrDictionary");
			Prefab<ChallengeRewardLogic>(UIInfo.ChallengeReward.path);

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
	}
}
