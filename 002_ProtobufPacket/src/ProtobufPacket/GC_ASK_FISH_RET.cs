/*
 * Maps a message of four int fields to and from protocol buffer varints. Read assigns fields 1 to
 * 4 to issucc, type, isfinish and fishid through setters that flag each one as present, and skips
 * other field numbers. Serialize writes only the flagged fields, in the same order, each as a key
 * byte plus a varint.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ASK_FISH_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ASK_FISH_RET
	{
		/// <summary>
		/// Ints cannot be null, so the flags alone decide what Serialize emits; a field left at 0
		/// without ever being set is omitted.
		/// </summary>
		private bool m_isHave_issucc;
		private int m_issucc;
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_isfinish;
		private int m_isfinish;
		private bool m_isHave_fishid;
		private int m_fishid;

		public static GC_ASK_FISH_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ASK_FISH_RET());
		}

		public static GC_ASK_FISH_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ASK_FISH_RET());
		}

		public static GC_ASK_FISH_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ASK_FISH_RET());
		}

		public static GC_ASK_FISH_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ASK_FISH_RET());
		}

		public static GC_ASK_FISH_RET Deserialize(byte[] buffer, GC_ASK_FISH_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ASK_FISH_RET Deserialize(Stream stream, GC_ASK_FISH_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ASK_FISH_RET DeserializeLengthDelimited(Stream stream, GC_ASK_FISH_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ASK_FISH_RET DeserializeLength(Stream stream, int length, GC_ASK_FISH_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ASK_FISH_RET Read(Stream stream, long limit, GC_ASK_FISH_RET instance)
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
						// The varint is cast down to int, so a value above int.MaxValue keeps only
						// its low 32 bits; a negative issucc written as (ulong)-1 comes back as
						// -1.
						instance.issucc = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.isfinish = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.fishid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only the four known numbers continue the loop early; every other number falls
				// through to be skipped.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ASK_FISH_RET instance)
		{
			// Keys 8, 16, 24 and 32 are field numbers 1 to 4 shifted left by 3, with wire type 0
			// (varint).
			if (instance.has_issucc)
			{
				stream.WriteByte(8);
				// Casting a negative int to ulong sign-extends it, so -1 is written as ten varint
				// bytes rather than five.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.issucc);
			}
			if (instance.has_type)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_isfinish)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isfinish);
			}
			if (instance.has_fishid)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.fishid);
			}
		}

		public static byte[] SerializeToBytes(GC_ASK_FISH_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ASK_FISH_RET instance)
		{
			// Serializing to a buffer first gives the exact length to write as the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_issucc { get { return m_isHave_issucc; } }
		public int issucc { get { return m_issucc; } set { m_issucc = value; m_isHave_issucc = true; } }
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_isfinish { get { return m_isHave_isfinish; } }
		public int isfinish { get { return m_isfinish; } set { m_isfinish = value; m_isHave_isfinish = true; } }
		public bool has_fishid { get { return m_isHave_fishid; } }
		public int fishid { get { return m_fishid; } set { m_fishid = value; m_isHave_fishid = true; } }
	}
}
