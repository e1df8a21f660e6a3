/*
 * Carries four optional int values, fields 1 to 4, each sent as a varint, and converts them to and
 * from protobuf bytes. The Deserialize overloads build or reuse an instance and call Read, either
 * unbounded or with an end position computed from the stream's current Position plus a given or
 * varint-prefixed length. SerializeToBytes and SerializeLengthDelimited layer a MemoryStream and a
 * length prefix over Serialize. Serialize writes only the fields whose has_ flag a setter has
 * raised, and Read goes through those same setters, so presence survives a round trip.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by MengJingHeYangData.
	/// </summary>
	[Serializable]
	public class GC_MENGJINGHEYANG_LEVEL
	{
		/// <summary>
		/// Each value is paired with a presence flag. The flag is raised by the property setter and
		/// never cleared.
		/// </summary>
		private bool m_isHave_memberLevelMin;
		private int m_memberLevelMin;
		private bool m_isHave_memberLevelMax;
		private int m_memberLevelMax;
		private bool m_isHave_leaderLevelMin;
		private int m_leaderLevelMin;
		private bool m_isHave_serverLevel;
		private int m_serverLevel;

		public static GC_MENGJINGHEYANG_LEVEL Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MENGJINGHEYANG_LEVEL());
		}

		public static GC_MENGJINGHEYANG_LEVEL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MENGJINGHEYANG_LEVEL());
		}

		public static GC_MENGJINGHEYANG_LEVEL DeserializeLength(Stream stream, int length)
		{
			// The end position comes from the stream's current Position, so the stream must report
			// Position and the length counts from here.
			return Read(stream, stream.Position + length, new GC_MENGJINGHEYANG_LEVEL());
		}

		public static GC_MENGJINGHEYANG_LEVEL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MENGJINGHEYANG_LEVEL());
		}

		public static GC_MENGJINGHEYANG_LEVEL Deserialize(byte[] buffer, GC_MENGJINGHEYANG_LEVEL instance)
		{
			// The MemoryStream over the buffer is disposed as soon as Read returns.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MENGJINGHEYANG_LEVEL Deserialize(Stream stream, GC_MENGJINGHEYANG_LEVEL instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MENGJINGHEYANG_LEVEL DeserializeLengthDelimited(Stream stream, GC_MENGJINGHEYANG_LEVEL instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is consumed before Position is taken, so only the body counts against the
			// limit.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MENGJINGHEYANG_LEVEL DeserializeLength(Stream stream, int length, GC_MENGJINGHEYANG_LEVEL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MENGJINGHEYANG_LEVEL Read(Stream stream, long limit, GC_MENGJINGHEYANG_LEVEL instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit in force, an early end of stream means a truncated message.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as 64 bits and cast to int, keeping the low 32 bits.
						// A repeated key overwrites the earlier value.
						instance.memberLevelMin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.memberLevelMax = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.leaderLevelMin = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.serverLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers above 4 are stepped over by wire type, so input carrying extra
				// fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond the limit means the last value ran past the message boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MENGJINGHEYANG_LEVEL instance)
		{
			// With memberLevelMin = 30 and memberLevelMax = 200 this writes 8, 30, 16, 0xC8, 0x01.
			// 30 fits one varint byte; 200 needs two, its low seven bits 72 plus the continuation
			// bit, then 1.
			if (instance.has_memberLevelMin)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberLevelMin);
			}
			if (instance.has_memberLevelMax)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.memberLevelMax);
			}
			if (instance.has_leaderLevelMin)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.leaderLevelMin);
			}
			if (instance.has_serverLevel)
			{
				stream.WriteByte(32);
				// Tag 32 is field 4, wire type 0. The fields are written in ascending field order,
				// matching the case order in Read.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.serverLevel);
			}
		}

		public static byte[] SerializeToBytes(GC_MENGJINGHEYANG_LEVEL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MENGJINGHEYANG_LEVEL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the varint byte count of the body built by SerializeToBytes.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Because the setter raises the flag even for 0, an explicitly assigned zero is still
		/// written, while a never-assigned field is omitted.
		/// </summary>
		public bool has_memberLevelMin { get { return m_isHave_memberLevelMin; } }
		public int memberLevelMin { get { return m_memberLevelMin; } set { m_memberLevelMin = value; m_isHave_memberLevelMin = true; } }
		public bool has_memberLevelMax { get { return m_isHave_memberLevelMax; } }
		public int memberLevelMax { get { return m_memberLevelMax; } set { m_memberLevelMax = value; m_isHave_memberLevelMax = true; } }
		public bool has_leaderLevelMin { get { return m_isHave_leaderLevelMin; } }
		public int leaderLevelMin { get { return m_leaderLevelMin; } set { m_leaderLevelMin = value; m_isHave_leaderLevelMin = true; } }
		public bool has_serverLevel { get { return m_isHave_serverLevel; } }
		public int serverLevel { get { return m_serverLevel; } set { m_serverLevel = value; m_isHave_serverLevel = true; } }
	}
}
