namespace ProtobufPacket
{
	public class CG_FAMILY_INVITE_CONFIRM_PAK : ProtoPacket
	{

		private ProtobufPacket.CG_FAMILY_INVITE_CONFIRM m_packet = new ProtobufPacket.CG_FAMILY_INVITE_CONFIRM();
		public CG_FAMILY_INVITE_CONFIRM_PAK()
		{
		}

		public ProtobufPacket.CG_FAMILY_INVITE_CONFIRM data
		{
			get{ return m_packet;}
		}

		/// <summary>
		/// The message id is narrowed to short, so enum values above 32767 would wrap.
		/// </summary>
		public override short GetMessageID()
		{
			return (short)MessageID.CG.CG_FAMILY_INVITE_CONFIRM;
		}

		public override byte[] GetPacketArray()
		{
			return ProtobufPacket.CG_FAMILY_INVITE_CONFIRM.SerializeToBytes(m_packet);
		}

	}
}
