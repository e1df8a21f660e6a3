/*
 * Drives the change-profession window: Next on step one leaves step one shown and step two hidden,
 * while jumping to step four, clicking Change and confirming the message box sends a
 * CG_CHANGE_PROFESSION whose newProfession is the one selected on step one and differs from the
 * player's current profession.
 */
using System.Collections.Generic;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class ChangeProfessionTests : LoggedInTest
	{
		[Fact]
		public void BelowTheLevelTheNextStepIsRefusedAndTheLastStepSendsTheNewProfession()
		{
			UIManager.ShowUI(UIInfo.ChangeProfessionRoot);
			RunUntil(() => null != ChangeProfession.Instance());
			ChangeProfession window = ChangeProfession.Instance();
			window.m_Step1.OnClickNext();
			Assert.True(window.m_Step1.gameObject.activeSelf);
			Assert.False(window.m_Step2.activeSelf);

			List<CG_CHANGE_PROFESSION> changes = Catch<CG_CHANGE_PROFESSION>();
			window.OnClickNextToStep4();
			window.m_Step4.OnClickChange();
			Frames(3);
			MessageBoxController.Instance().OnClickOK();
			Caught(changes);
			Assert.Equal(window.m_Step1.CurSelPro, changes[0].newProfession);
			Assert.NotEqual(ObjManager.MainPlayer.Profession, changes[0].newProfession);
		}
	}
}
