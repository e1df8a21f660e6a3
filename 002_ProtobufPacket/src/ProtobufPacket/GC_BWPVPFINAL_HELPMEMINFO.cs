/*
 * Maps a fourteen-field protobuf message to properties: two time values, then for each of two
 * members a help flag, a name and four scores. Any Deserialize overload leads to Read, which walks
 * the keys in whatever order they arrive. Read stores known fields through setters that also mark
 * them present, and skips the rest. Serialize writes the fields back in ascending field-number
 * order. It writes numeric and flag fields only when their presence flag is set, and names only
 * when non-null. SerializeToBytes and SerializeLengthDelimited wrap Serialize for byte-array and
 * prefixed output.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPVPFINAL_HELPMEMINFO_Handler.ReceivePacket. Fields as used by
	/// BigWorldPvPFinalHelpViewBaseLogic.
	/// </summary>
	[Serializable]
	public class GC_BWPVPFINAL_HELPMEMINFO
	{
		/// <summary>
		/// Each value field has a matching m_isHave_ flag that only its setter raises. No member
		/// resets the flags, so a reused instance keeps reporting fields from earlier reads as
		/// present.
		/// </summary>
		private bool m_isHave_remainTime;
		private int m_remainTime;
		private bool m_isHave_nextStartTime;
		private long m_nextStartTime;
		private bool m_isHave_MemAIsHelp;
		private bool m_MemAIsHelp;
		private bool m_isHave_MemAName;
		/// <summary>
		/// Serialize decides whether to write a name from a null test, not from this flag, so a
		/// name set to null is omitted even though has_MemAName is true.
		/// </summary>
		private string m_MemAName;
		private bool m_isHave_MemBIsHelp;
		private bool m_MemBIsHelp;
		private bool m_isHave_MemBName;
		private string m_MemBName;
		/// <summary>
		/// Eight independent optional score fields follow, four per member, each with its own
		/// presence flag and its own field number from 7 to 14.
		/// </summary>
		private bool m_isHave_MemAQingLongScore;
		private int m_MemAQingLongScore;
		private bool m_isHave_MemABaiHuScore;
		private int m_MemABaiHuScore;
		private bool m_isHave_MemAZhuQueScore;
		private int m_MemAZhuQueScore;
		private bool m_isHave_MemAXuanWuScore;
		private int m_MemAXuanWuScore;
		private bool m_isHave_MemBQingLongScore;
		private int m_MemBQingLongScore;
		private bool m_isHave_MemBBaiHuScore;
		private int m_MemBBaiHuScore;
		private bool m_isHave_MemBZhuQueScore;
		private int m_MemBZhuQueScore;
		private bool m_isHave_MemBXuanWuScore;
		private int m_MemBXuanWuScore;

		public static GC_BWPVPFINAL_HELPMEMINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPVPFINAL_HELPMEMINFO());
		}

		public static GC_BWPVPFINAL_HELPMEMINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPVPFINAL_HELPMEMINFO());
		}

		public static GC_BWPVPFINAL_HELPMEMINFO DeserializeLength(Stream stream, int length)
		{
			// The length is added to the current position to form an absolute end point, and Read
			// must finish exactly on that byte.
			return Read(stream, stream.Position + length, new GC_BWPVPFINAL_HELPMEMINFO());
		}

		public static GC_BWPVPFINAL_HELPMEMINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPVPFINAL_HELPMEMINFO());
		}

		public static GC_BWPVPFINAL_HELPMEMINFO Deserialize(byte[] buffer, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPVPFINAL_HELPMEMINFO Deserialize(Stream stream, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPVPFINAL_HELPMEMINFO DeserializeLengthDelimited(Stream stream, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			// Reads the varint size prefix; Position is then just past it. A prefix of 20 read at
			// position 0 gives a limit of 21.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPVPFINAL_HELPMEMINFO DeserializeLength(Stream stream, int length, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPVPFINAL_HELPMEMINFO Read(Stream stream, long limit, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			// A negative limit means read until the stream ends. A non-negative limit means read
			// until Position reaches it.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Hitting end of stream inside a bounded region means fewer bytes arrived than
					// the length promised.
					throw new EndOfStreamException();
				}
				// ReadKey turns the byte already read, plus any continuation bytes, into a field
				// number and a wire type. For fields 1 to 14 the key fits in that single byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is not valid in protobuf, so a zero here means the stream
						// is out of step with field boundaries.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as 64 bits and truncated to int. Negative values
						// written by Serialize as ten-byte varints come back unchanged through
						// this cast.
						instance.remainTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Time is kept as long, so the ulong-to-long cast loses no bits.
						instance.nextStartTime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.MemAIsHelp = ProtocolParser.ReadBool(stream);
						continue;
					case 4:
						// Names are length-prefixed UTF-8. If a key repeats, the last string read
						// wins.
						instance.MemAName = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.MemBIsHelp = ProtocolParser.ReadBool(stream);
						continue;
					case 6:
						instance.MemBName = ProtocolParser.ReadString(stream);
						continue;
					case 7:
						instance.MemAQingLongScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.MemABaiHuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.MemAZhuQueScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.MemAXuanWuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.MemBQingLongScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.MemBBaiHuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.MemBZhuQueScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 14:
						instance.MemBXuanWuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers outside 1 to 14. SkipKey advances past the value
				// according to its wire type, so later known fields still line up.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			if (instance.has_remainTime)
			{
				// Key byte 8 is field 1 with wire type 0; numeric keys in this method equal field
				// number times 8.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.remainTime);
			}
			if (instance.has_nextStartTime)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nextStartTime);
			}
			if (instance.has_MemAIsHelp)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteBool(stream, instance.MemAIsHelp);
			}
			if (instance.MemAName != null)
			{
				// Key byte 34 is field 4 times 8 plus wire type 2. It is followed by the UTF-8
				// byte count and the bytes, so "Li" is written as 34, 2, 'L', 'i'.
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MemAName));
			}
			if (instance.has_MemBIsHelp)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteBool(stream, instance.MemBIsHelp);
			}
			if (instance.MemBName != null)
			{
				// Key byte 50 is field 6 times 8 plus wire type 2, the same length-delimited
				// layout as the first name.
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MemBName));
			}
			if (instance.has_MemAQingLongScore)
			{
				// Key bytes 56 through 112 are fields 7 to 14 as varints; each score is cast to
				// ulong, so a negative score takes ten bytes.
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemAQingLongScore);
			}
			if (instance.has_MemABaiHuScore)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemABaiHuScore);
			}
			if (instance.has_MemAZhuQueScore)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemAZhuQueScore);
			}
			if (instance.has_MemAXuanWuScore)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemAXuanWuScore);
			}
			if (instance.has_MemBQingLongScore)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemBQingLongScore);
			}
			if (instance.has_MemBBaiHuScore)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemBBaiHuScore);
			}
			if (instance.has_MemBZhuQueScore)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemBZhuQueScore);
			}
			if (instance.has_MemBXuanWuScore)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MemBXuanWuScore);
			}
		}

		public static byte[] SerializeToBytes(GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPVPFINAL_HELPMEMINFO instance)
		{
			// The message is serialized into a separate array first so its length is known before
			// anything reaches the target stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Every setter below stores the value and raises its presence flag, which is what
		/// Serialize consults for the numeric and flag fields.
		/// </summary>
		public bool has_remainTime { get { return m_isHave_remainTime; } }
		public int remainTime { get { return m_remainTime; } set { m_remainTime = value; m_isHave_remainTime = true; } }
		public bool has_nextStartTime { get { return m_isHave_nextStartTime; } }
		public long nextStartTime { get { return m_nextStartTime; } set { m_nextStartTime = value; m_isHave_nextStartTime = true; } }
		public bool has_MemAIsHelp { get { return m_isHave_MemAIsHelp; } }
		public bool MemAIsHelp { get { return m_MemAIsHelp; } set { m_MemAIsHelp = value; m_isHave_MemAIsHelp = true; } }
		public bool has_MemAName { get { return m_isHave_MemAName; } }
		public string MemAName { get { return m_MemAName; } set { m_MemAName = value; m_isHave_MemAName = true; } }
		public bool has_MemBIsHelp { get { return m_isHave_MemBIsHelp; } }
		public bool MemBIsHelp { get { return m_MemBIsHelp; } set { m_MemBIsHelp = value; m_isHave_MemBIsHelp = true; } }
		public bool has_MemBName { get { return m_isHave_MemBName; } }
		public string MemBName { get { return m_MemBName; } set { m_MemBName = value; m_isHave_MemBName = true; } }
		public bool has_MemAQingLongScore { get { return m_isHave_MemAQingLongScore; } }
		public int MemAQingLongScore { get { return m_MemAQingLongScore; } set { m_MemAQingLongScore = value; m_isHave_MemAQingLongScore = true; } }
		public bool has_MemABaiHuScore { get { return m_isHave_MemABaiHuScore; } }
		public int MemABaiHuScore { get { return m_MemABaiHuScore; } set { m_MemABaiHuScore = value; m_isHave_MemABaiHuScore = true; } }
		public bool has_MemAZhuQueScore { get { return m_isHave_MemAZhuQueScore; } }
		public int MemAZhuQueScore { get { return m_MemAZhuQueScore; } set { m_MemAZhuQueScore = value; m_isHave_MemAZhuQueScore = true; } }
		public bool has_MemAXuanWuScore { get { return m_isHave_MemAXuanWuScore; } }
		public int MemAXuanWuScore { get { return m_MemAXuanWuScore; } set { m_MemAXuanWuScore = value; m_isHave_MemAXuanWuScore = true; } }
		public bool has_MemBQingLongScore { get { return m_isHave_MemBQingLongScore; } }
		public int MemBQingLongScore { get { return m_MemBQingLongScore; } set { m_MemBQingLongScore = value; m_isHave_MemBQingLongScore = true; } }
		public bool has_MemBBaiHuScore { get { return m_isHave_MemBBaiHuScore; } }
		public int MemBBaiHuScore { get { return m_MemBBaiHuScore; } set { m_MemBBaiHuScore = value; m_isHave_MemBBaiHuScore = true; } }
		public bool has_MemBZhuQueScore { get { return m_isHave_MemBZhuQueScore; } }
		public int MemBZhuQueScore { get { return m_MemBZhuQueScore; } set { m_MemBZhuQueScore = value; m_isHave_MemBZhuQueScore = true; } }
		public bool has_MemBXuanWuScore { get { return m_isHave_MemBXuanWuScore; } }
		public int MemBXuanWuScore { get { return m_MemBXuanWuScore; } set { m_MemBXuanWuScore = value; m_isHave_MemBXuanWuScore = true; } }
	}
}
