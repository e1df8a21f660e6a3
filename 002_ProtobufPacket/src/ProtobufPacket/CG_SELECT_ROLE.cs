using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Enters the game with one of the account's roles.
	/// </summary>
	[global::System.Serializable]
	public class CG_SELECT_ROLE
	{
		private bool m_isHave_guid;
		private ulong m_guid;
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid
		{
			get { return m_guid; }
			set { m_guid = value; m_isHave_guid = true; }
		}

		public static CG_SELECT_ROLE Deserialize(byte[] buffer)
		{
			CG_SELECT_ROLE instance = new CG_SELECT_ROLE();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static CG_SELECT_ROLE Deserialize(Stream stream, CG_SELECT_ROLE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 1:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 0:
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Writes the fields that were set, and every element of the lists.
		/// </summary>
		public static void Serialize(Stream stream, CG_SELECT_ROLE instance)
		{
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
		}

		public static byte[] SerializeToBytes(CG_SELECT_ROLE instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
