/*
 * Converts a message holding a 64-bit guid, an int and two strings to and from protocol buffer
 * bytes with SilentOrbit's ProtocolParser. Every Deserialize overload ends in Read, which either
 * reads to the end of the stream or stops at an absolute byte limit. Read fills the instance
 * through setters that also mark each field as present. Serialize writes those fields in
 * field-number order, and SerializeToBytes and SerializeLengthDelimited build on it.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_AID_PUBLISH_CONFIG_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_AID_PUBLISH_CONFIG
	{
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_misID;
		private int m_misID;
		private bool m_isHave_misName;
		private string m_misName;
		private bool m_isHave_name;
		private string m_name;

		public static GC_AID_PUBLISH_CONFIG Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_AID_PUBLISH_CONFIG());
		}

		public static GC_AID_PUBLISH_CONFIG DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_AID_PUBLISH_CONFIG());
		}

		public static GC_AID_PUBLISH_CONFIG DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_AID_PUBLISH_CONFIG());
		}

		public static GC_AID_PUBLISH_CONFIG Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_AID_PUBLISH_CONFIG());
		}

		public static GC_AID_PUBLISH_CONFIG Deserialize(byte[] buffer, GC_AID_PUBLISH_CONFIG instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_AID_PUBLISH_CONFIG Deserialize(Stream stream, GC_AID_PUBLISH_CONFIG instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_AID_PUBLISH_CONFIG DeserializeLengthDelimited(Stream stream, GC_AID_PUBLISH_CONFIG instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_AID_PUBLISH_CONFIG DeserializeLength(Stream stream, int length, GC_AID_PUBLISH_CONFIG instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_AID_PUBLISH_CONFIG Read(Stream stream, long limit, GC_AID_PUBLISH_CONFIG instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The key's first byte is read on its own so that a clean end of stream can be
				// told apart from a truncated one: an unbounded read simply stops, while a bounded
				// read throws because bytes are still owed.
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
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The varint is cast down to 32 bits, so a negative misID written as
						// (ulong)-1 reads back as -1, since only the low 32 bits are kept.
						instance.misID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.misName = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.name = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_AID_PUBLISH_CONFIG instance)
		{
			if (instance.has_guid)
			{
				// Byte 8 is the key of field 1 with the varint wire type, (1 << 3) | 0; any field
				// number up to 15 needs only one key byte.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.has_misID)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.misID);
			}
			// Strings are guarded by null rather than by has_misName, so a misName set to null is
			// left out even though its flag is true, while an empty string is written as the key
			// plus a zero length.
			if (instance.misName != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.misName));
			}
			if (instance.name != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
		}

		public static byte[] SerializeToBytes(GC_AID_PUBLISH_CONFIG instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_AID_PUBLISH_CONFIG instance)
		{
			// The body is built in a buffer first because its length prefix has to be written
			// before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Once a setter has run, the flag stays true; nothing in the class clears it.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_misID { get { return m_isHave_misID; } }
		public int misID { get { return m_misID; } set { m_misID = value; m_isHave_misID = true; } }
		public bool has_misName { get { return m_isHave_misName; } }
		public string misName { get { return m_misName; } set { m_misName = value; m_isHave_misName = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
	}
}
