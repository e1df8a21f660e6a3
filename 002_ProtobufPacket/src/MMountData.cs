using Games.LogicObj;

/// <summary>
/// Riding together (multi-mount): another player asks the main player to share a mount
/// (GC_REQUEST_MMOUNT); the main player's answer goes back as a CG_REQUEST_MMOUNT to that player.
/// </summary>
public class MMountData
{
	public const int INVITE_ASK = 0;
	public const int INVITE_AGREE = 1;
	public const int INVITE_REFUSE = 2;

	// The player whose request waits for an answer; -1 for none.
	public static int m_nRequestServerID = -1;

	public static void ReceiveRequest(int nSourceServerID, int nInviteType)
	{
		if (nInviteType != INVITE_ASK || ObjManager.MainPlayer == null)
		{
			return;
		}
		m_nRequestServerID = nSourceServerID;
		Obj_Char source = ObjManager.FindObjCharInScene(nSourceServerID);
		string strName = source != null ? source.RoleName : string.Empty;
		MessageBoxController.OpenOKCancelBox(strName + " 邀请你同乘坐骑", string.Empty, OnAgree, OnRefuse);
	}

	private static void Answer(int nInviteType)
	{
		if (m_nRequestServerID < 0)
		{
			return;
		}
		CG_REQUEST_MMOUNT_PAK pak = new CG_REQUEST_MMOUNT_PAK();
		pak.data.targetServerID = m_nRequestServerID;
		pak.data.inviteType = nInviteType;
		pak.SendPacket();
		m_nRequestServerID = -1;
	}

	private static void OnAgree()
	{
		Answer(INVITE_AGREE);
	}

	private static void OnRefuse()
	{
		Answer(INVITE_REFUSE);
	}
}
