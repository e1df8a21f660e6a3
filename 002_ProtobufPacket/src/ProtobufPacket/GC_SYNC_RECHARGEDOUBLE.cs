/*
 * Maps a message of 21 optional scalar fields to and from protobuf bytes. The fields are bools at
 * numbers 1 and 11 and ints at the rest, numbered 1 to 21 in declaration order. Every Deserialize
 * overload ends in Read, which assigns each recognized field through its property and so sets the
 * matching presence flag. Serialize walks the fields in ascending number and writes only those
 * whose has_ flag is set, so an untouched instance serializes to zero bytes. SerializeToBytes and
 * SerializeLengthDelimited reuse Serialize, the latter putting the body's byte count in front.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_RECHARGEDOUBLE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_RECHARGEDOUBLE
	{
		/// <summary>
		/// Each value field is paired with the m_isHave_ flag declared just before it; the flag
		/// turns true the first time the property setter runs and nothing turns it back to false.
		/// </summary>
		private bool m_isHave_isopen;
		private bool m_isopen;
		private bool m_isHave_baseleftyuan1;
		private int m_baseleftyuan1;
		private bool m_isHave_baseleftyuan6;
		private int m_baseleftyuan6;
		private bool m_isHave_baseleftyuan30;
		private int m_baseleftyuan30;
		private bool m_isHave_baseleftyuan50;
		private int m_baseleftyuan50;
		private bool m_isHave_baseleftyuan98;
		private int m_baseleftyuan98;
		private bool m_isHave_baseleftyuan198;
		private int m_baseleftyuan198;
		private bool m_isHave_baseleftyuan328;
		private int m_baseleftyuan328;
		private bool m_isHave_baseleftyuan648;
		private int m_baseleftyuan648;
		private bool m_isHave_baseleftanynum;
		private int m_baseleftanynum;
		private bool m_isHave_isinact;
		private bool m_isinact;
		/// <summary>
		/// actbegin through actleftyuan648 are field numbers 12 to 21; actleftyuan30 to
		/// actleftyuan648 are 16 to 21, whose keys take two bytes on the wire.
		/// </summary>
		private bool m_isHave_actbegin;
		private int m_actbegin;
		private bool m_isHave_actend;
		private int m_actend;
		private bool m_isHave_actleftyuan1;
		private int m_actleftyuan1;
		private bool m_isHave_actleftyuan6;
		private int m_actleftyuan6;
		private bool m_isHave_actleftyuan30;
		private int m_actleftyuan30;
		private bool m_isHave_actleftyuan50;
		private int m_actleftyuan50;
		private bool m_isHave_actleftyuan98;
		private int m_actleftyuan98;
		private bool m_isHave_actleftyuan198;
		private int m_actleftyuan198;
		private bool m_isHave_actleftyuan328;
		private int m_actleftyuan328;
		private bool m_isHave_actleftyuan648;
		private int m_actleftyuan648;

		public static GC_SYNC_RECHARGEDOUBLE Deserialize(Stream stream)
		{
			// No limit is passed, so the stream must end where this message ends or the trailing
			// bytes are parsed as further fields.
			return Read(stream, -1, new GC_SYNC_RECHARGEDOUBLE());
		}

		public static GC_SYNC_RECHARGEDOUBLE DeserializeLengthDelimited(Stream stream)
		{
			// Reads the length prefix first, then exactly that many bytes.
			return DeserializeLengthDelimited(stream, new GC_SYNC_RECHARGEDOUBLE());
		}

		public static GC_SYNC_RECHARGEDOUBLE DeserializeLength(Stream stream, int length)
		{
			// length counts bytes from the current Position; Read throws if the stream ends before
			// Position reaches that point.
			return Read(stream, stream.Position + length, new GC_SYNC_RECHARGEDOUBLE());
		}

		public static GC_SYNC_RECHARGEDOUBLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_RECHARGEDOUBLE());
		}

		public static GC_SYNC_RECHARGEDOUBLE Deserialize(byte[] buffer, GC_SYNC_RECHARGEDOUBLE instance)
		{
			// The MemoryStream is disposed after Read returns; the decoded bools and ints are
			// already stored on the instance.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_RECHARGEDOUBLE Deserialize(Stream stream, GC_SYNC_RECHARGEDOUBLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_RECHARGEDOUBLE DeserializeLengthDelimited(Stream stream, GC_SYNC_RECHARGEDOUBLE instance)
		{
			// The unsigned prefix is held as a long and added to the current Position to form
			// Read's limit.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_RECHARGEDOUBLE DeserializeLength(Stream stream, int length, GC_SYNC_RECHARGEDOUBLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_RECHARGEDOUBLE Read(Stream stream, long limit, GC_SYNC_RECHARGEDOUBLE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Reading the first key byte separately lets a clean end of stream be told apart
				// from a cut-off message.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// For field numbers 16 and up the first byte has its high bit set, and ReadKey
				// reads the rest of the key from the stream.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is never valid in protobuf, so it points to a misaligned or
					// damaged stream.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Only fields 1 and 11 are decoded as bools; every other case reads a
						// varint and casts it to int.
						instance.isopen = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// The cast keeps the low 32 bits, so a negative int written as a ten-byte
						// varint reads back unchanged.
						instance.baseleftyuan1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.baseleftyuan6 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.baseleftyuan30 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.baseleftyuan50 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.baseleftyuan98 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.baseleftyuan198 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.baseleftyuan328 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.baseleftyuan648 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.baseleftanynum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.isinact = ProtocolParser.ReadBool(stream);
						continue;
					case 12:
						instance.actbegin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.actend = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Assigning through the property rather than the backing field is what raises
					// has_ for each decoded field; if a field appears twice the later value wins.
					case 14:
						instance.actleftyuan1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.actleftyuan6 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.actleftyuan30 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.actleftyuan50 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.actleftyuan98 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.actleftyuan198 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.actleftyuan328 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.actleftyuan648 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers outside 1 to 21.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that straddles the limit leaves Position past it, and this check rejects
			// that.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_RECHARGEDOUBLE instance)
		{
			if (instance.has_isopen)
			{
				// Key 8 is (1 << 3) | 0, field 1 with varint wire type; each later field's key is
				// 8 higher.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isopen);
			}
			if (instance.has_baseleftyuan1)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan1);
			}
			if (instance.has_baseleftyuan6)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan6);
			}
			if (instance.has_baseleftyuan30)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan30);
			}
			if (instance.has_baseleftyuan50)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan50);
			}
			if (instance.has_baseleftyuan98)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan98);
			}
			if (instance.has_baseleftyuan198)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan198);
			}
			if (instance.has_baseleftyuan328)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan328);
			}
			if (instance.has_baseleftyuan648)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftyuan648);
			}
			if (instance.has_baseleftanynum)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.baseleftanynum);
			}
			if (instance.has_isinact)
			{
				stream.WriteByte(88);
				// isinact goes out through WriteBool, like isopen at field 1.
				ProtocolParser.WriteBool(stream, instance.isinact);
			}
			if (instance.has_actbegin)
			{
				stream.WriteByte(96);
				// A negative int is sign-extended to ulong and takes ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actbegin);
			}
			if (instance.has_actend)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actend);
			}
			if (instance.has_actleftyuan1)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan1);
			}
			if (instance.has_actleftyuan6)
			{
				// 120 is 15 << 3, the last key that fits in a single byte.
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan6);
			}
			if (instance.has_actleftyuan30)
			{
				// 128 is 16 << 3 and does not fit in one varint byte, so WriteUInt32 writes the
				// two-byte varint 80 01.
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan30);
			}
			if (instance.has_actleftyuan50)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan50);
			}
			if (instance.has_actleftyuan98)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan98);
			}
			if (instance.has_actleftyuan198)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan198);
			}
			if (instance.has_actleftyuan328)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan328);
			}
			if (instance.has_actleftyuan648)
			{
				// 168 is 21 << 3 and goes out as A8 01.
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.actleftyuan648);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_RECHARGEDOUBLE instance)
		{
			// ToArray copies only the bytes written, not the MemoryStream's spare capacity.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_RECHARGEDOUBLE instance)
		{
			// For a message with only isopen set to true, the body is 08 01, so the stream
			// receives 02 08 01.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ property reports whether the paired setter has run, from caller code or from
		/// Read; Serialize checks only these flags, never whether a value is nonzero.
		/// </summary>
		public bool has_isopen { get { return m_isHave_isopen; } }
		/// <summary>
		/// Assigning false still marks isopen present, so Serialize writes 08 00.
		/// </summary>
		public bool isopen { get { return m_isopen; } set { m_isopen = value; m_isHave_isopen = true; } }
		public bool has_baseleftyuan1 { get { return m_isHave_baseleftyuan1; } }
		public int baseleftyuan1 { get { return m_baseleftyuan1; } set { m_baseleftyuan1 = value; m_isHave_baseleftyuan1 = true; } }
		public bool has_baseleftyuan6 { get { return m_isHave_baseleftyuan6; } }
		public int baseleftyuan6 { get { return m_baseleftyuan6; } set { m_baseleftyuan6 = value; m_isHave_baseleftyuan6 = true; } }
		public bool has_baseleftyuan30 { get { return m_isHave_baseleftyuan30; } }
		public int baseleftyuan30 { get { return m_baseleftyuan30; } set { m_baseleftyuan30 = value; m_isHave_baseleftyuan30 = true; } }
		public bool has_baseleftyuan50 { get { return m_isHave_baseleftyuan50; } }
		public int baseleftyuan50 { get { return m_baseleftyuan50; } set { m_baseleftyuan50 = value; m_isHave_baseleftyuan50 = true; } }
		public bool has_baseleftyuan98 { get { return m_isHave_baseleftyuan98; } }
		public int baseleftyuan98 { get { return m_baseleftyuan98; } set { m_baseleftyuan98 = value; m_isHave_baseleftyuan98 = true; } }
		public bool has_baseleftyuan198 { get { return m_isHave_baseleftyuan198; } }
		public int baseleftyuan198 { get { return m_baseleftyuan198; } set { m_baseleftyuan198 = value; m_isHave_baseleftyuan198 = true; } }
		public bool has_baseleftyuan328 { get { return m_isHave_baseleftyuan328; } }
		public int baseleftyuan328 { get { return m_baseleftyuan328; } set { m_baseleftyuan328 = value; m_isHave_baseleftyuan328 = true; } }
		public bool has_baseleftyuan648 { get { return m_isHave_baseleftyuan648; } }
		public int baseleftyuan648 { get { return m_baseleftyuan648; } set { m_baseleftyuan648 = value; m_isHave_baseleftyuan648 = true; } }
		public bool has_baseleftanynum { get { return m_isHave_baseleftanynum; } }
		public int baseleftanynum { get { return m_baseleftanynum; } set { m_baseleftanynum = value; m_isHave_baseleftanynum = true; } }
		public bool has_isinact { get { return m_isHave_isinact; } }
		/// <summary>
		/// isinact reads false both when unset and when set to false; has_isinact tells the two
		/// apart.
		/// </summary>
		public bool isinact { get { return m_isinact; } set { m_isinact = value; m_isHave_isinact = true; } }
		public bool has_actbegin { get { return m_isHave_actbegin; } }
		public int actbegin { get { return m_actbegin; } set { m_actbegin = value; m_isHave_actbegin = true; } }
		public bool has_actend { get { return m_isHave_actend; } }
		public int actend { get { return m_actend; } set { m_actend = value; m_isHave_actend = true; } }
		public bool has_actleftyuan1 { get { return m_isHave_actleftyuan1; } }
		public int actleftyuan1 { get { return m_actleftyuan1; } set { m_actleftyuan1 = value; m_isHave_actleftyuan1 = true; } }
		public bool has_actleftyuan6 { get { return m_isHave_actleftyuan6; } }
		public int actleftyuan6 { get { return m_actleftyuan6; } set { m_actleftyuan6 = value; m_isHave_actleftyuan6 = true; } }
		public bool has_actleftyuan30 { get { return m_isHave_actleftyuan30; } }
		public int actleftyuan30 { get { return m_actleftyuan30; } set { m_actleftyuan30 = value; m_isHave_actleftyuan30 = true; } }
		public bool has_actleftyuan50 { get { return m_isHave_actleftyuan50; } }
		public int actleftyuan50 { get { return m_actleftyuan50; } set { m_actleftyuan50 = value; m_isHave_actleftyuan50 = true; } }
		public bool has_actleftyuan98 { get { return m_isHave_actleftyuan98; } }
		public int actleftyuan98 { get { return m_actleftyuan98; } set { m_actleftyuan98 = value; m_isHave_actleftyuan98 = true; } }
		public bool has_actleftyuan198 { get { return m_isHave_actleftyuan198; } }
		public int actleftyuan198 { get { return m_actleftyuan198; } set { m_actleftyuan198 = value; m_isHave_actleftyuan198 = true; } }
		public bool has_actleftyuan328 { get { return m_isHave_actleftyuan328; } }
		public int actleftyuan328 { get { return m_actleftyuan328; } set { m_actleftyuan328 = value; m_isHave_actleftyuan328 = true; } }
		public bool has_actleftyuan648 { get { return m_isHave_actleftyuan648; } }
		public int actleftyuan648 { get { return m_actleftyuan648; } set { m_actleftyuan648 = value; m_isHave_actleftyuan648 = true; } }
	}
}
