/// <summary>
/// Wraps the CG_SPIRITS_UPDATE protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_SPIRITS_UPDATE id.
/// </summary>
public class CG_SPIRITS_UPDATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_UPDATE m_packet = new ProtobufPacket.CG_SPIRITS_UPDATE();
	public CG_SPIRITS_UPDATE_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_UPDATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_UPDATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_UPDATE.SerializeToBytes(m_packet);
	}

}
