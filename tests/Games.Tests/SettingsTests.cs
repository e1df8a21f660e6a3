/*
 * Drives the second-password window and the sound page of the system settings through packets
 * pushed into a logged-in session, then checks what the client sends back and the preference it
 * writes. The window's mode depends on what the client last heard, so each test first pushes a
 * password-set sync, a reminder, or both. The sent packets collected by Catch are read only after
 * Caught.
 */
using System.Collections.Generic;
using ProtobufPacket;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	public class SettingsTests : LoggedInTest
	{
		[Fact]
		public void ASecondPasswordNeedsAMatchingConfirmAndASoundSettingIsSaved()
		{
			// The launcher's system settings placeholder holds no page: its sound page here.
			Child<SoundSettingLogic>(Resources.Load<GameObject>(UIInfo.SystemSet.path), "SoundSetting");

			// The server asks for a second password: the window opens; a mismatched confirm is refused.
			Push(new GC_REMIND_SET_OR_INPUT_SECPASSWORD { optiontype = 3, pushtype = 2, releastype = 1 });
			SecPasswordLogic window = SecPasswordLogic.Instance();
			List<CG_SET_OR_MODIFY_SECPASSWORD> sent = Catch<CG_SET_OR_MODIFY_SECPASSWORD>();
			window.m_SetPassword.value = "2468";
			window.m_SetPasswordSure.value = "1357";
			// The confirm differs from the password, so this click sends nothing. Assert.Single
			// below shows that only the second, matching click reached the server.
			window.OnClickConfirmSetPasswrd();
			window.m_SetPasswordSure.value = "2468";
			window.OnClickConfirmSetPasswrd();
			Caught(sent);
			Frames();
			Assert.Equal("2468", Assert.Single(sent).newPassword);
			Assert.Equal(ObjManager.MainPlayer.GUID, sent[0].PlayerGuid);

			// Music off is kept in the player's preferences (and put back on).
			UIManager.ShowUI(UIInfo.SystemSet);
			// The frames give the settings window time to open from its prefab before its sound
			// page is searched for.
			Frames(3);
			SoundSettingLogic sound = UIManager.Instance().gameObject.GetComponentInChildren<SoundSettingLogic>();
			sound.m_Music.value = false;
			sound.OnMusic();
			// OnMusic reads the toggle's value, so 0 is stored for off and 1 for on.
			Assert.Equal(0, PlayerPreferenceData.SystemMusic);
			sound.m_Music.value = true;
			sound.OnMusic();
			Assert.Equal(1, PlayerPreferenceData.SystemMusic);
		}

		[Fact]
		public void AfterTheSyncSaysAPasswordIsSetTheReminderOpensTheWindowInUnlockMode()
		{
			Push(new GC_SYNC_SECPASSWORD_INFO { isSecPasswordSetted = true });
			Push(new GC_REMIND_SET_OR_INPUT_SECPASSWORD { optiontype = 3, pushtype = 2, releastype = 1 });
			SecPasswordLogic window = SecPasswordLogic.Instance();
			// With the password already set, the reminder opens the input node for unlocking
			// rather than the set-and-confirm node.
			Assert.True(window.m_InputSecPasswordNode.activeSelf);
			Assert.False(window.m_OptionConfirmNode.activeSelf);
		}

		[Fact]
		public void AModifiedSecondPasswordMayHaveAnotherLength()
		{
			Push(new GC_SYNC_SECPASSWORD_INFO { isSecPasswordSetted = true });
			UIManager.ShowUI(UIInfo.SecPassword);
			RunUntil(() => null != SecPasswordLogic.Instance());
			SecPasswordLogic window = SecPasswordLogic.Instance();
			window.OnClickEnterodifySecpasswrd();
			List<CG_SET_OR_MODIFY_SECPASSWORD> sent = Catch<CG_SET_OR_MODIFY_SECPASSWORD>();
			window.m_ModifyPasswordOld.value = "2468";
			// The new password has six digits and the old one four. The six-digit one is still
			// accepted, and both travel in the same packet.
			window.m_ModifyPassword.value = "135790";
			window.m_ModifyPasswordSure.value = "135790";
			window.OnClickConfirmModifypasswrd();
			Caught(sent);
			Assert.Equal("135790", sent[0].newPassword);
			Assert.Equal("2468", sent[0].oldPassword);
		}
	}
}
