using Network;

/// <summary>
/// Base of every *_PAK wrapper: a message the client sends, with its id and its protobuf bytes.
/// </summary>
public abstract class ProtoPacket
{
	public abstract short GetMessageID();

	public abstract byte[] GetPacketArray();

	/// <summary>
	/// Hands the packet to the network layer, which frames and sends it on the open connection.
	/// </summary>
	public void SendPacket()
	{
		NetworkLogic.SendPacket(this);
	}
}
