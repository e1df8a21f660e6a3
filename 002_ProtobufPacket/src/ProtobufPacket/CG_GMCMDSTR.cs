/*
 * Converts a request carrying one optional string, cmdstr, to and from protobuf bytes as field 1,
 * length-delimited and UTF-8 encoded. Deserialization always runs through Read, limited either by
 * the end of the stream or by a byte count taken from Position or from a varint prefix.
 * Serialization runs through Serialize, which writes cmdstr whenever it is non-null. The setter
 * raises has_cmdstr, but Serialize does not consult that flag.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GMCMDSTR_PAK carries it to the server. Fields as used by ChatTool.
	/// </summary>
	[Serializable]
	public class CG_GMCMDSTR
	{
		/// <summary>
		/// Raised by the cmdstr setter even when the value assigned is null.
		/// </summary>
		private bool m_isHave_cmdstr;
		private string m_cmdstr;

		public static CG_GMCMDSTR Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GMCMDSTR());
		}

		public static CG_GMCMDSTR DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GMCMDSTR());
		}

		public static CG_GMCMDSTR DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_GMCMDSTR());
		}

		public static CG_GMCMDSTR Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GMCMDSTR());
		}

		public static CG_GMCMDSTR Deserialize(byte[] buffer, CG_GMCMDSTR instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GMCMDSTR Deserialize(Stream stream, CG_GMCMDSTR instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GMCMDSTR DeserializeLengthDelimited(Stream stream, CG_GMCMDSTR instance)
		{
			// The prefix is read as an unsigned varint, so a prefix of 3 bounds Read to the next
			// three bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GMCMDSTR DeserializeLength(Stream stream, int length, CG_GMCMDSTR instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GMCMDSTR Read(Stream stream, long limit, CG_GMCMDSTR instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A later field 1 replaces an earlier one, so the last string in the
						// stream is kept.
						instance.cmdstr = ProtocolParser.ReadString(stream);
						continue;
				}
				// Skipping by wire type lets Read pass over fields it does not know.
				ProtocolParser.SkipKey(stream, key);
			}
			// A string whose declared length runs beyond the limit leaves Position past it and
			// lands here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GMCMDSTR instance)
		{
			if (instance.cmdstr != null)
			{
				// 10 is (1 << 3) | 2, meaning field 1, length-delimited.
				stream.WriteByte(10);
				// Writes the UTF-8 byte count as a varint and then the bytes. "ab" becomes 10, 2,
				// 'a', 'b'.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.cmdstr));
			}
		}

		public static byte[] SerializeToBytes(CG_GMCMDSTR instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GMCMDSTR instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The payload is serialized first, because the prefix must hold its exact byte length.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_cmdstr { get { return m_isHave_cmdstr; } }
		public string cmdstr { get { return m_cmdstr; } set { m_cmdstr = value; m_isHave_cmdstr = true; } }
	}
}
