/// <summary>
/// Carries a CG_AID_RESPONSE message built at construction. Fill it through data, then call
/// GetPacketArray to serialize it under the ID from GetMessageID.
/// </summary>
public class CG_AID_RESPONSE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_AID_RESPONSE m_packet = new ProtobufPacket.CG_AID_RESPONSE();
	public CG_AID_RESPONSE_PAK()
	{
	}

	public ProtobufPacket.CG_AID_RESPONSE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_AID_RESPONSE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_AID_RESPONSE.SerializeToBytes(m_packet);
	}

}
