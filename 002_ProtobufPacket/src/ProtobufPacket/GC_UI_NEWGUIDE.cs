/*
 * Converts a message carrying one optional integer between its object form and protobuf wire
 * bytes. Each Deserialize overload hands off to Read. The overloads differ only in whether Read
 * stops at end of stream or at a byte limit, and whether it fills a new instance or one the caller
 * supplies. Serialize writes the field only when its presence flag is set, and SerializeToBytes
 * and SerializeLengthDelimited both build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UI_NEWGUIDE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UI_NEWGUIDE
	{
		/// <summary>
		/// Presence flag set only by the guidType setter, so has_guidType can tell a received zero
		/// from an absent field; nothing in this class clears it again.
		/// </summary>
		private bool m_isHave_guidType;
		private int m_guidType;

		public static GC_UI_NEWGUIDE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UI_NEWGUIDE());
		}

		public static GC_UI_NEWGUIDE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UI_NEWGUIDE());
		}

		public static GC_UI_NEWGUIDE DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: at Position 10 with length 4, Read must stop exactly at byte
			// 14 or it throws.
			return Read(stream, stream.Position + length, new GC_UI_NEWGUIDE());
		}

		public static GC_UI_NEWGUIDE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UI_NEWGUIDE());
		}

		public static GC_UI_NEWGUIDE Deserialize(byte[] buffer, GC_UI_NEWGUIDE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UI_NEWGUIDE Deserialize(Stream stream, GC_UI_NEWGUIDE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UI_NEWGUIDE DeserializeLengthDelimited(Stream stream, GC_UI_NEWGUIDE instance)
		{
			// The prefix is the body's byte count, as written by SerializeLengthDelimited through
			// WriteUInt32.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UI_NEWGUIDE DeserializeLength(Stream stream, int length, GC_UI_NEWGUIDE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UI_NEWGUIDE Read(Stream stream, long limit, GC_UI_NEWGUIDE instance)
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
				// ReadKey receives the first key byte already consumed above and reads any further
				// key bytes; key.Field is the protobuf field number.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The value is read as a 64-bit varint and then truncated, so a negative
						// int written sign-extended to ten bytes comes back unchanged.
						instance.guidType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UI_NEWGUIDE instance)
		{
			if (instance.has_guidType)
			{
				// 8 is (field 1 << 3) | wire type 0 (varint); guidType = 5 serializes to the bytes
				// 08 05, and an unset field gives an empty array.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.guidType);
			}
		}

		public static byte[] SerializeToBytes(GC_UI_NEWGUIDE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UI_NEWGUIDE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guidType { get { return m_isHave_guidType; } }
		public int guidType { get { return m_guidType; } set { m_guidType = value; m_isHave_guidType = true; } }
	}
}
