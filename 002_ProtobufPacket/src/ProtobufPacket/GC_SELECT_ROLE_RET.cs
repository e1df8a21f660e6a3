using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// The answer to CG_SELECT_ROLE: result 0 and the role's guid, then GC_ENTER_SCENE follows; any
	/// other result refuses it (2 with param, the seconds to wait before trying again).
	/// </summary>
	[global::System.Serializable]
	public class GC_SELECT_ROLE_RET
	{
		private bool m_isHave_result;
		private int m_result;
		public bool has_result { get { return m_isHave_result; } }
		public int result
		{
			get { return m_result; }
			set { m_result = value; m_isHave_result = true; }
		}

		private bool m_isHave_param;
		private int m_param;
		public bool has_param { get { return m_isHave_param; } }
		public int param
		{
			get { return m_param; }
			set { m_param = value; m_isHave_param = true; }
		}

		private bool m_isHave_guid;
		private ulong m_guid;
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid
		{
			get { return m_guid; }
			set { m_guid = value; m_isHave_guid = true; }
		}

		public static GC_SELECT_ROLE_RET Deserialize(byte[] buffer)
		{
			GC_SELECT_ROLE_RET instance = new GC_SELECT_ROLE_RET();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static GC_SELECT_ROLE_RET Deserialize(Stream stream, GC_SELECT_ROLE_RET instance)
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
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.param = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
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
		public static void Serialize(Stream stream, GC_SELECT_ROLE_RET instance)
		{
			if (instance.has_result)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			}
			if (instance.has_param)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.param);
			}
			if (instance.has_guid)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
		}

		public static byte[] SerializeToBytes(GC_SELECT_ROLE_RET instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
