/// <summary>
/// Keeps a single CG_CANCEL_SECPASSWORD message, exposed through data. GetPacketArray serializes
/// its fields as they stand at call time, so populate it first.
/// </summary>
public class CG_CANCEL_SECPASSWORD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CANCEL_SECPASSWORD m_packet = new ProtobufPacket.CG_CANCEL_SECPASSWORD();
	public CG_CANCEL_SECPASSWORD_PAK()
	{
	}

	public ProtobufPacket.CG_CANCEL_SECPASSWORD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CANCEL_SECPASSWORD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CANCEL_SECPASSWORD.SerializeToBytes(m_packet);
	}

}
