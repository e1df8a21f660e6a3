/*
 * Carries a message of six optional int fields and converts it to and from protobuf wire bytes
 * through SilentOrbit's ProtocolParser. Each Deserialize overload sets a byte source and end limit
 * and then calls Read, which assigns fields through setters that raise their presence flags;
 * Serialize writes only flagged fields, in order 1 to 6. SerializeToBytes and
 * SerializeLengthDelimited wrap Serialize for byte arrays and prefixed streams.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPPCOMBAT_RESULT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BWPPCOMBAT_RESULT
	{
		/// <summary>
		/// isWin is an int on the wire and in memory, not a bool, so any value the sender used
		/// passes through unchanged.
		/// </summary>
		private bool m_isHave_isWin;
		private int m_isWin;
		private bool m_isHave_nScore;
		private int m_nScore;
		private bool m_isHave_nAdd;
		private int m_nAdd;
		private bool m_isHave_nExp;
		private int m_nExp;
		private bool m_isHave_nHonour;
		private int m_nHonour;
		private bool m_isHave_nSilver;
		private int m_nSilver;

		public static GC_BWPPCOMBAT_RESULT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPPCOMBAT_RESULT());
		}

		public static GC_BWPPCOMBAT_RESULT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPPCOMBAT_RESULT());
		}

		public static GC_BWPPCOMBAT_RESULT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BWPPCOMBAT_RESULT());
		}

		public static GC_BWPPCOMBAT_RESULT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPPCOMBAT_RESULT());
		}

		public static GC_BWPPCOMBAT_RESULT Deserialize(byte[] buffer, GC_BWPPCOMBAT_RESULT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPPCOMBAT_RESULT Deserialize(Stream stream, GC_BWPPCOMBAT_RESULT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPPCOMBAT_RESULT DeserializeLengthDelimited(Stream stream, GC_BWPPCOMBAT_RESULT instance)
		{
			// The prefix is read as a varint; a body of 4 bytes makes the limit four past the
			// position after the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPPCOMBAT_RESULT DeserializeLength(Stream stream, int length, GC_BWPPCOMBAT_RESULT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPPCOMBAT_RESULT Read(Stream stream, long limit, GC_BWPPCOMBAT_RESULT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Reading one byte first allows end of stream to be spotted exactly at a field
				// boundary.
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
						instance.isWin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A field that appears twice is assigned twice, so the later value wins.
						instance.nScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.nAdd = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.nExp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.nHonour = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.nSilver = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers are skipped by wire type, so data with fields beyond 6
				// still reads.
				ProtocolParser.SkipKey(stream, key);
			}
			// A stricter check than the loop condition: a field that overran the limit is
			// rejected, not returned half read.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPPCOMBAT_RESULT instance)
		{
			if (instance.has_isWin)
			{
				// Tags 8 to 48 are fields 1 to 6 shifted left three with wire type 0; isWin 1 with
				// nScore 100 writes as 08 01 10 64.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isWin);
			}
			if (instance.has_nScore)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nScore);
			}
			if (instance.has_nAdd)
			{
				stream.WriteByte(24);
				// A negative nAdd such as -5 sign-extends to 64 bits and writes as 18 FB FF FF FF
				// FF FF FF FF FF 01; Read's int cast restores -5.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nAdd);
			}
			if (instance.has_nExp)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nExp);
			}
			if (instance.has_nHonour)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nHonour);
			}
			if (instance.has_nSilver)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nSilver);
			}
		}

		public static byte[] SerializeToBytes(GC_BWPPCOMBAT_RESULT instance)
		{
			// ToArray copies only the written bytes, so a message with no flagged fields yields an
			// empty array.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPPCOMBAT_RESULT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isWin { get { return m_isHave_isWin; } }
		/// <summary>
		/// Assigning 0 still raises has_isWin, so 08 00 is written; only never-assigned fields are
		/// left out.
		/// </summary>
		public int isWin { get { return m_isWin; } set { m_isWin = value; m_isHave_isWin = true; } }
		public bool has_nScore { get { return m_isHave_nScore; } }
		public int nScore { get { return m_nScore; } set { m_nScore = value; m_isHave_nScore = true; } }
		public bool has_nAdd { get { return m_isHave_nAdd; } }
		public int nAdd { get { return m_nAdd; } set { m_nAdd = value; m_isHave_nAdd = true; } }
		public bool has_nExp { get { return m_isHave_nExp; } }
		public int nExp { get { return m_nExp; } set { m_nExp = value; m_isHave_nExp = true; } }
		public bool has_nHonour { get { return m_isHave_nHonour; } }
		public int nHonour { get { return m_nHonour; } set { m_nHonour = value; m_isHave_nHonour = true; } }
		public bool has_nSilver { get { return m_isHave_nSilver; } }
		public int nSilver { get { return m_nSilver; } set { m_nSilver = value; m_isHave_nSilver = true; } }
	}
}
