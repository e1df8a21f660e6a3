/*
 * After the login, a pushed GC_ADDFRIEND gives the write page its first target row, and selecting
 * that row fills the reader name. The send button is then tried twice while the server watches for
 * CG_MAIL_SEND: with no text it opens the message box, and with text it sends one packet carrying
 * the friend's guid 201 and that text.
 */
using System.Collections.Generic;
using ProtobufPacket;
using Xunit;

namespace Games.Tests
{
	public class MailWriteTests : LoggedInTest
	{
		[Fact]
		public void TheWritePageSendsTheTextToTheChosenFriendAndRefusesAnEmptyOne()
		{
			Push(new GC_ADDFRIEND { guid = 201, Name = "Alice", Level = 20 });
			// The write page of the mail window, built here: no UIInfo path or window field leads to it.
			WriteMailLogic page = Scenes.Page<WriteMailLogic>(null, "WriteMail");
			page.m_StandardTargetItem.gameObject.SetActive(false);
			page.gameObject.SetActive(true);
			MailTargetItem alice = page.m_PlayersGrid.transform.GetChild(0).GetComponent<MailTargetItem>();
			alice.OnSelect();
			Assert.Equal("Alice", page.m_ReaderName.text);

			List<CG_MAIL_SEND> sent = Catch<CG_MAIL_SEND>();
			// The content is still empty, so this click must only open the message box; the
			// Assert.Single further down proves it sent nothing.
			page.OnClickSendMail();
			Frames(3);
			Assert.True(MessageBoxController.Instance().m_BoxObj.activeSelf);
			page.m_MailContent.value = "see you at noon";
			page.OnClickSendMail();
			Caught(sent);
			Frames();
			CG_MAIL_SEND mail = Assert.Single(sent);
			Assert.Equal(201ul, mail.ReaderGuid);
			Assert.Equal("see you at noon", mail.Content);
		}
	}
}
