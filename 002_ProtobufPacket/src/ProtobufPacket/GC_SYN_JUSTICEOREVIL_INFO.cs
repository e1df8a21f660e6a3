/*
 * Holds one optional boolean in field 1 and converts it to and from protocol buffer bytes. Every
 * Deserialize overload ends in Read, which fills either a new instance or one the caller passes
 * in. Every serialize path ends in Serialize. The HaveAward setter also raises the presence flag,
 * and Serialize writes the field only while that flag is up, so an instance whose HaveAward was
 * never set encodes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYN_JUSTICEOREVIL_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYN_JUSTICEOREVIL_INFO
	{
		/// <summary>
		/// Presence flag for HaveAward. The setter raises it and nothing lowers it, so it stays
		/// true even after HaveAward is set back to false.
		/// </summary>
		private bool m_isHave_HaveAward;
		private bool m_HaveAward;

		public static GC_SYN_JUSTICEOREVIL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYN_JUSTICEOREVIL_INFO());
		}

		public static GC_SYN_JUSTICEOREVIL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYN_JUSTICEOREVIL_INFO());
		}

		public static GC_SYN_JUSTICEOREVIL_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYN_JUSTICEOREVIL_INFO());
		}

		public static GC_SYN_JUSTICEOREVIL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYN_JUSTICEOREVIL_INFO());
		}

		public static GC_SYN_JUSTICEOREVIL_INFO Deserialize(byte[] buffer, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYN_JUSTICEOREVIL_INFO Deserialize(Stream stream, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYN_JUSTICEOREVIL_INFO DeserializeLengthDelimited(Stream stream, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			// The prefix is a varint length, and the limit is the position after the prefix plus
			// that length. For example, a one-byte prefix of 2 read at Position 0 leaves Position
			// at 1 and sets the limit to 3. This needs a stream that can report Position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYN_JUSTICEOREVIL_INFO DeserializeLength(Stream stream, int length, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYN_JUSTICEOREVIL_INFO Read(Stream stream, long limit, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit in force, running out of bytes before reaching it means the
					// message was cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If field 1 appears more than once, the later value overwrites the
						// earlier one. Going through the setter marks the field present.
						instance.HaveAward = ProtocolParser.ReadBool(stream);
						continue;
				}
				// Any other field number is skipped according to its wire type, so a message
				// carrying extra fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			// This catches a skipped field whose bytes ran past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			if (instance.has_HaveAward)
			{
				// 8 is the key for field 1 with varint wire type (1 << 3 | 0). With HaveAward true
				// the payload is 08 01, so SerializeLengthDelimited emits 02 08 01.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.HaveAward);
			}
		}

		public static byte[] SerializeToBytes(GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYN_JUSTICEOREVIL_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_HaveAward { get { return m_isHave_HaveAward; } }
		public bool HaveAward { get { return m_HaveAward; } set { m_HaveAward = value; m_isHave_HaveAward = true; } }
	}
}
