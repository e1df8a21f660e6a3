/*
 * Encodes and decodes a message holding one optional integer, lefttimes, in protocol buffer wire
 * format through the SilentOrbit ProtocolParser helpers. Every Deserialize overload ends in Read,
 * which either reads to the end of the stream or stops at a computed end position, and every
 * serialize path ends in Serialize. The has_lefttimes flag is set only by the lefttimes setter,
 * and it decides whether the field is written at all.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by PVPData.
	/// </summary>
	[Serializable]
	public class GC_MERCENARY_LEFTTIMES
	{
		/// <summary>
		/// Becomes true once lefttimes is assigned, whether by a caller or by Read. Nothing clears
		/// it, so an instance reused for Deserialize keeps the flag from before even when the new
		/// input lacks field 1.
		/// </summary>
		private bool m_isHave_lefttimes;
		private int m_lefttimes;

		public static GC_MERCENARY_LEFTTIMES Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MERCENARY_LEFTTIMES());
		}

		public static GC_MERCENARY_LEFTTIMES DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MERCENARY_LEFTTIMES());
		}

		public static GC_MERCENARY_LEFTTIMES DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MERCENARY_LEFTTIMES());
		}

		public static GC_MERCENARY_LEFTTIMES Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MERCENARY_LEFTTIMES());
		}

		public static GC_MERCENARY_LEFTTIMES Deserialize(byte[] buffer, GC_MERCENARY_LEFTTIMES instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MERCENARY_LEFTTIMES Deserialize(Stream stream, GC_MERCENARY_LEFTTIMES instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MERCENARY_LEFTTIMES DeserializeLengthDelimited(Stream stream, GC_MERCENARY_LEFTTIMES instance)
		{
			// The prefix counts only the body bytes after it. If the prefix is 5 and Position is
			// 10 once the prefix has been read, Read must stop at exactly 15.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MERCENARY_LEFTTIMES DeserializeLength(Stream stream, int length, GC_MERCENARY_LEFTTIMES instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MERCENARY_LEFTTIMES Read(Stream stream, long limit, GC_MERCENARY_LEFTTIMES instance)
		{
			// With a negative limit the condition short-circuits, so this loop never touches
			// stream.Position in that mode.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes is the normal way to finish only when there is no
					// limit. With a limit, it means the body was shorter than promised.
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
						// A later occurrence of field 1 overwrites an earlier one. The cast keeps
						// the low 32 bits, so 4294967297 (2^32 + 1) becomes 1.
						instance.lefttimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that straddles the limit is still read in full and leaves Position beyond
			// it, which is caught here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MERCENARY_LEFTTIMES instance)
		{
			if (instance.has_lefttimes)
			{
				// Key 8 is field 1 shifted left by three, with wire type 0 (varint).
				stream.WriteByte(8);
				// A negative value such as -1 becomes 2^64 - 1 and takes ten varint bytes. Read's
				// cast back to int restores -1.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.lefttimes);
			}
		}

		public static byte[] SerializeToBytes(GC_MERCENARY_LEFTTIMES instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MERCENARY_LEFTTIMES instance)
		{
			// The body is built in memory first because its length has to be written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_lefttimes { get { return m_isHave_lefttimes; } }
		public int lefttimes { get { return m_lefttimes; } set { m_lefttimes = value; m_isHave_lefttimes = true; } }
	}
}
