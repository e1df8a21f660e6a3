/*
 * After the login, feeds the platform listener a successful sign-in answer, which makes the
 * account available with its token, then a failed one, which opens the message box and keeps the
 * first token. A payment request for an order then leaves the yuan bao unchanged.
 */
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class PlatformTests : LoggedInTest
	{
		[Fact]
		public void TheSignInAnswerSetsTheAccountAFailedOneOpensTheBoxAndAPaymentGrantsNothing()
		{
			PlatformListener listener = GameObject.Find("PlatformListener").GetComponent<PlatformListener>();
			listener.LoadRENVIZAMobileID("{\"status\":\"success\",\"mobile\":{\"id\":\"acc42\"}}", "tok42");
			Assert.True(LoginData.IsAccountAvailabel());
			Assert.Equal("tok42", LoginData.GetAccountToken());

			listener.LoadRENVIZAMobileID("{\"status\":\"fail\"}", "tok43");
			Frames(3);
			Assert.True(MessageBoxController.Instance().m_BoxObj.activeSelf);
			Assert.Equal("tok42", LoginData.GetAccountToken());

			// The SDK refuses the payment: no yuan bao arrive.
			long yuanBao = GameManager.PlayerDataPool.GetMoney_YuanBao();
			PlatformHelper.MakePay("order-1");
			Frames();
			Assert.Equal(yuanBao, GameManager.PlayerDataPool.GetMoney_YuanBao());
		}
	}
}
