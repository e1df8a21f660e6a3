/// <summary>
/// Wraps a CG_SET_OR_MODIFY_SECPASSWORD message, and data exposes that one instance for editing.
/// GetPacketArray serializes its current fields under the matching CG enum value.
/// </summary>
public class CG_SET_OR_MODIFY_SECPASSWORD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SET_OR_MODIFY_SECPASSWORD m_packet = new ProtobufPacket.CG_SET_OR_MODIFY_SECPASSWORD();
	public CG_SET_OR_MODIFY_SECPASSWORD_PAK()
	{
	}

	public ProtobufPacket.CG_SET_OR_MODIFY_SECPASSWORD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SET_OR_MODIFY_SECPASSWORD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SET_OR_MODIFY_SECPASSWORD.SerializeToBytes(m_packet);
	}

}
