/// <summary>
/// Wraps a CG_RANDOM_OPPONENT message built at construction. GetPacketArray serializes whatever
/// callers have set through data, under the CG_RANDOM_OPPONENT ID.
/// </summary>
public class CG_RANDOM_OPPONENT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RANDOM_OPPONENT m_packet = new ProtobufPacket.CG_RANDOM_OPPONENT();
	public CG_RANDOM_OPPONENT_PAK()
	{
	}

	public ProtobufPacket.CG_RANDOM_OPPONENT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RANDOM_OPPONENT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RANDOM_OPPONENT.SerializeToBytes(m_packet);
	}

}
