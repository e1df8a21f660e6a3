/*
 * Holds the filter values of one love-wall query that the client sends to the server, and converts
 * it to and from protocol buffer bytes. Each of the seven int values sits beside a presence flag
 * that its setter raises, and Serialize writes only flagged values, so an unset value is absent
 * from the bytes rather than sent as zero. Every Deserialize overload funnels into Read. The
 * overloads differ only in where the bytes come from and whether a byte limit applies: with no
 * limit Read goes to end of stream, and a given length or a varint length prefix bounds the read.
 * SerializeLengthDelimited produces what DeserializeLengthDelimited consumes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LOVEWALL_ASK_INFO_PAK carries it to the server. Fields as used by
	/// LoveWallData. Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_LOVEWALL_ASK_INFO
	{
		/// <summary>
		/// Each m_isHave_ flag turns true on the first assignment through its property and no code
		/// path resets it, so an instance reused with Deserialize keeps reporting earlier values as
		/// present when the new bytes omit them.
		/// </summary>
		private bool m_isHave_askType;
		private int m_askType;
		private bool m_isHave_sex;
		private int m_sex;
		private bool m_isHave_minAge;
		private int m_minAge;
		private bool m_isHave_maxAge;
		private int m_maxAge;
		private bool m_isHave_minLevel;
		private int m_minLevel;
		private bool m_isHave_maxLevel;
		private int m_maxLevel;
		private bool m_isHave_profession;
		private int m_profession;

		public static CG_LOVEWALL_ASK_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LOVEWALL_ASK_INFO());
		}

		public static CG_LOVEWALL_ASK_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LOVEWALL_ASK_INFO());
		}

		public static CG_LOVEWALL_ASK_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: with Position 10 and length 5, Read must end at exactly 15.
			return Read(stream, stream.Position + length, new CG_LOVEWALL_ASK_INFO());
		}

		public static CG_LOVEWALL_ASK_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LOVEWALL_ASK_INFO());
		}

		public static CG_LOVEWALL_ASK_INFO Deserialize(byte[] buffer, CG_LOVEWALL_ASK_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LOVEWALL_ASK_INFO Deserialize(Stream stream, CG_LOVEWALL_ASK_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LOVEWALL_ASK_INFO DeserializeLengthDelimited(Stream stream, CG_LOVEWALL_ASK_INFO instance)
		{
			// The varint prefix is consumed first, so the limit counts from the first byte after
			// it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LOVEWALL_ASK_INFO DeserializeLength(Stream stream, int length, CG_LOVEWALL_ASK_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LOVEWALL_ASK_INFO Read(Stream stream, long limit, CG_LOVEWALL_ASK_INFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Running out of bytes before the limit means the message was cut short,
					// whereas without a limit end of stream is the normal stop.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as 64 bits and cast to int, keeping the low 32 bits,
						// so a negative value written by Serialize comes back intact: -1 travels
						// as the ulong 18446744073709551615 and casts back to -1. A field seen
						// twice keeps the later value.
						instance.askType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.minAge = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.maxAge = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.minLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.maxLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers the switch does not handle; SkipKey uses the wire
				// type in the key to step over the value so the next key lines up.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that ran across the limit leaves Position beyond it, and that case is caught
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_LOVEWALL_ASK_INFO instance)
		{
			if (instance.has_askType)
			{
				// 8 is the key for field 1 with wire type 0 (varint), that is 1 << 3 | 0; each
				// later key adds 8, up to 56 for field 7. An askType of 3 encodes as the two bytes
				// 8, 3.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.askType);
			}
			if (instance.has_sex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sex);
			}
			if (instance.has_minAge)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.minAge);
			}
			if (instance.has_maxAge)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxAge);
			}
			if (instance.has_minLevel)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.minLevel);
			}
			if (instance.has_maxLevel)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.maxLevel);
			}
			if (instance.has_profession)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
		}

		public static byte[] SerializeToBytes(CG_LOVEWALL_ASK_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_LOVEWALL_ASK_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_askType { get { return m_isHave_askType; } }
		public int askType { get { return m_askType; } set { m_askType = value; m_isHave_askType = true; } }
		public bool has_sex { get { return m_isHave_sex; } }
		public int sex { get { return m_sex; } set { m_sex = value; m_isHave_sex = true; } }
		public bool has_minAge { get { return m_isHave_minAge; } }
		public int minAge { get { return m_minAge; } set { m_minAge = value; m_isHave_minAge = true; } }
		public bool has_maxAge { get { return m_isHave_maxAge; } }
		public int maxAge { get { return m_maxAge; } set { m_maxAge = value; m_isHave_maxAge = true; } }
		public bool has_minLevel { get { return m_isHave_minLevel; } }
		public int minLevel { get { return m_minLevel; } set { m_minLevel = value; m_isHave_minLevel = true; } }
		public bool has_maxLevel { get { return m_isHave_maxLevel; } }
		public int maxLevel { get { return m_maxLevel; } set { m_maxLevel = value; m_isHave_maxLevel = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
	}
}
