public class CG_MAIL_OPERATION_PAK : ProtoPacket
{
	/// <summary>
	/// What the request does with the mail named by MailGuid; sent as data.OperationType.
	/// </summary>
	public enum OperationType
	{
		MOT_READ = 0,
		MOT_DELETE,
		MOT_ATTACHMENT,
	}

	private ProtobufPacket.CG_MAIL_OPERATION m_packet = new ProtobufPacket.CG_MAIL_OPERATION();
	public CG_MAIL_OPERATION_PAK()
	{
	}

	public ProtobufPacket.CG_MAIL_OPERATION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MAIL_OPERATION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MAIL_OPERATION.SerializeToBytes(m_packet);
	}

}
