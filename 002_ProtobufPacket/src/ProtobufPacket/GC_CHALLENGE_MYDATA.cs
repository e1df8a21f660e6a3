/*
 * Decodes and encodes a message of four optional integer fields, each paired with a presence flag.
 * Read walks the key/value pairs and assigns through the property setters, which also set the
 * matching flag. Serialize then writes only the flagged fields, in field-number order. The
 * Deserialize overloads differ only in where the bytes come from and whether Read gets an end
 * limit.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHALLENGE_MYDATA_Handler.ReceivePacket. Fields as used by
	/// PVEData.
	/// </summary>
	[Serializable]
	public class GC_CHALLENGE_MYDATA
	{
		/// <summary>
		/// Each m_isHave_ flag records that a value was assigned, whether by Read or by caller
		/// code. Serialize relies on the flag rather than on the value being non-zero.
		/// </summary>
		private bool m_isHave_rankPos;
		private int m_rankPos;
		private bool m_isHave_challengeTimes;
		private int m_challengeTimes;
		private bool m_isHave_CurChallTimes;
		private int m_CurChallTimes;
		private bool m_isHave_fairyVal;
		private int m_fairyVal;

		public static GC_CHALLENGE_MYDATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHALLENGE_MYDATA());
		}

		public static GC_CHALLENGE_MYDATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHALLENGE_MYDATA());
		}

		/// <summary>
		/// The limit is Position + length, so the stream must report Position, and reading starts
		/// at the current offset.
		/// </summary>
		public static GC_CHALLENGE_MYDATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHALLENGE_MYDATA());
		}

		public static GC_CHALLENGE_MYDATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHALLENGE_MYDATA());
		}

		public static GC_CHALLENGE_MYDATA Deserialize(byte[] buffer, GC_CHALLENGE_MYDATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHALLENGE_MYDATA Deserialize(Stream stream, GC_CHALLENGE_MYDATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHALLENGE_MYDATA DeserializeLengthDelimited(Stream stream, GC_CHALLENGE_MYDATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHALLENGE_MYDATA DeserializeLength(Stream stream, int length, GC_CHALLENGE_MYDATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHALLENGE_MYDATA Read(Stream stream, long limit, GC_CHALLENGE_MYDATA instance)
		{
			// Unbounded reads stop at end of stream; bounded reads stop at the limit and must land
			// on it exactly.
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
						// If a field key appears more than once, each occurrence overwrites the
						// previous value, so the last one wins.
						instance.rankPos = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.challengeTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.CurChallTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.fairyVal = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a value that ran past the limit, leaving Position beyond the declared end.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHALLENGE_MYDATA instance)
		{
			// A field set to 0 is still written because the flag is true. A field never assigned
			// is omitted, even though its getter returns 0.
			if (instance.has_rankPos)
			{
				stream.WriteByte(8);
				// A negative value becomes a ten-byte varint. For example, -3 is cast to
				// 0xFFFFFFFFFFFFFFFD, and Read's (int) cast restores -3.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.rankPos);
			}
			if (instance.has_challengeTimes)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.challengeTimes);
			}
			if (instance.has_CurChallTimes)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurChallTimes);
			}
			if (instance.has_fairyVal)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.fairyVal);
			}
		}

		public static byte[] SerializeToBytes(GC_CHALLENGE_MYDATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHALLENGE_MYDATA instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length prefix is a varint of the byte count, so readers using
			// DeserializeLengthDelimited know where this message ends.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The flags have no setter, so once a field is assigned it stays present for the life of
		/// the instance. A fresh instance is the only way to omit it again.
		/// </summary>
		public bool has_rankPos { get { return m_isHave_rankPos; } }
		public int rankPos { get { return m_rankPos; } set { m_rankPos = value; m_isHave_rankPos = true; } }
		public bool has_challengeTimes { get { return m_isHave_challengeTimes; } }
		public int challengeTimes { get { return m_challengeTimes; } set { m_challengeTimes = value; m_isHave_challengeTimes = true; } }
		public bool has_CurChallTimes { get { return m_isHave_CurChallTimes; } }
		public int CurChallTimes { get { return m_CurChallTimes; } set { m_CurChallTimes = value; m_isHave_CurChallTimes = true; } }
		public bool has_fairyVal { get { return m_isHave_fairyVal; } }
		public int fairyVal { get { return m_fairyVal; } set { m_fairyVal = value; m_isHave_fairyVal = true; } }
	}
}
