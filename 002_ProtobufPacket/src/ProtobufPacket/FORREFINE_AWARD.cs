/*
 * Encodes and decodes a small protobuf record of two optional ints: itemid as field 1 and count as
 * field 2. Setters raise per-field presence flags. Read assigns through those setters as keys
 * arrive, and Serialize writes only the flagged fields in field order. The length-delimited
 * methods write or read a length prefix ahead of the body, which lets several of these records sit
 * one after another in one stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_FINISH_FORREFINE. Fields as used by GC_FINISH_FORREFINE_Handler.
	/// </summary>
	[Serializable]
	public class FORREFINE_AWARD
	{
		/// <summary>
		/// Raised only by the itemid setter; an unset itemid is left out of the encoding.
		/// </summary>
		private bool m_isHave_itemid;
		private int m_itemid;
		/// <summary>
		/// Presence flag for count, raised only by its setter.
		/// </summary>
		private bool m_isHave_count;
		private int m_count;
		public static FORREFINE_AWARD Deserialize(Stream stream)
		{
			return Read(stream, -1, new FORREFINE_AWARD());
		}

		public static FORREFINE_AWARD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new FORREFINE_AWARD());
		}

		public static FORREFINE_AWARD DeserializeLength(Stream stream, int length)
		{
			// The limit is counted from the current Position, so reading starts at the record's
			// first key byte.
			return Read(stream, stream.Position + length, new FORREFINE_AWARD());
		}

		public static FORREFINE_AWARD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new FORREFINE_AWARD());
		}

		public static FORREFINE_AWARD Deserialize(byte[] buffer, FORREFINE_AWARD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static FORREFINE_AWARD Deserialize(Stream stream, FORREFINE_AWARD instance)
		{
			return Read(stream, -1, instance);
		}

		public static FORREFINE_AWARD DeserializeLengthDelimited(Stream stream, FORREFINE_AWARD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix gives this record's byte count; reading must end exactly that many bytes
			// after the prefix.
			return Read(stream, stream.Position + length, instance);
		}

		public static FORREFINE_AWARD DeserializeLength(Stream stream, int length, FORREFINE_AWARD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static FORREFINE_AWARD Read(Stream stream, long limit, FORREFINE_AWARD instance)
		{
			// Each pass reads one key and then either its value or a skip over it, until the limit
			// or end of stream.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The already-read first byte is passed in so ReadKey can finish decoding the key.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// itemid is read as a 64-bit varint and truncated to int.
						instance.itemid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// count is decoded the same way; a repeated field 2 overwrites the earlier
						// count.
						instance.count = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 and 2 are skipped, so they do not affect itemid or count.
				ProtocolParser.SkipKey(stream, key);
			}
			// Overrunning the prefix length throws rather than leaving the stream mid-way through
			// the next record.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, FORREFINE_AWARD instance)
		{
			if (instance.has_itemid)
			{
				// Key 8 is field 1 with varint wire type. A negative itemid is sign-extended and
				// takes ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemid);
			}
			if (instance.has_count)
			{
				stream.WriteByte(16);
				// Key 16 is field 2 with varint wire type. For example, itemid 4 with count 2
				// encodes as 8, 4, 16, 2.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
			}
		}

		public static byte[] SerializeToBytes(FORREFINE_AWARD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies the written bytes before the using block disposes the stream.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, FORREFINE_AWARD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix holds the body size alone; an instance with neither field set writes just
			// a 0.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_itemid { get { return m_isHave_itemid; } }
		public int itemid { get { return m_itemid; } set { m_itemid = value; m_isHave_itemid = true; } }
		public bool has_count { get { return m_isHave_count; } }
		/// <summary>
		/// Setting count, even to 0, marks it present so Serialize includes it.
		/// </summary>
		public int count { get { return m_count; } set { m_count = value; m_isHave_count = true; } }
	}
}
