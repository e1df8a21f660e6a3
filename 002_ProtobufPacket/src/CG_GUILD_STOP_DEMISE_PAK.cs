/// <summary>
/// Holds a CG_GUILD_STOP_DEMISE message that data hands out by reference; GetPacketArray serializes
/// its current contents, so fill them in before requesting the byte array.
/// </summary>
public class CG_GUILD_STOP_DEMISE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_STOP_DEMISE m_packet = new ProtobufPacket.CG_GUILD_STOP_DEMISE();
	public CG_GUILD_STOP_DEMISE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_STOP_DEMISE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_STOP_DEMISE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_STOP_DEMISE.SerializeToBytes(m_packet);
	}

}
