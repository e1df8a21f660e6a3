/*
 * Holds two optional int values, spiritsID and count, and converts them to and from protobuf
 * varint fields 1 and 2. Each value is paired with a presence flag that its setter raises. All
 * Deserialize overloads reach Read, which assigns through the setters, so any field found in the
 * input is marked present. Serialize then writes the fields marked present, in field order. No
 * member clears a flag, so a value once set, even to 0, is written by every later Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITS_CONVFRAGTOSTUFF_PAK carries it to the server. Fields as used by
	/// SpiritsDetailWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITS_CONVFRAGTOSTUFF
	{
		/// <summary>
		/// Presence flag for spiritsID. It stays false until the setter or Read assigns a value,
		/// and Serialize checks it instead of the value so that 0 can still be sent.
		/// </summary>
		private bool m_isHave_spiritsID;
		private int m_spiritsID;
		private bool m_isHave_count;
		private int m_count;

		public static CG_SPIRITS_CONVFRAGTOSTUFF Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITS_CONVFRAGTOSTUFF());
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITS_CONVFRAGTOSTUFF());
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITS_CONVFRAGTOSTUFF());
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITS_CONVFRAGTOSTUFF());
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF Deserialize(byte[] buffer, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// Fields present in the stream overwrite those on instance; fields absent from it keep the
		/// instance's earlier values and flags.
		/// </summary>
		public static CG_SPIRITS_CONVFRAGTOSTUFF Deserialize(Stream stream, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF DeserializeLengthDelimited(Stream stream, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITS_CONVFRAGTOSTUFF DeserializeLength(Stream stream, int length, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITS_CONVFRAGTOSTUFF Read(Stream stream, long limit, CG_SPIRITS_CONVFRAGTOSTUFF instance)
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
						// The varint is read as 64 bits and truncated to int, so a negative int
						// written as ten bytes comes back unchanged: -1 travels as
						// 0xFFFFFFFFFFFFFFFF and returns as -1.
						instance.spiritsID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.count = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 and 2 are skipped by wire type and leave the instance
				// unchanged.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			if (instance.has_spiritsID)
			{
				// 8 is the key for field 1 with the varint wire type (1 << 3 | 0).
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.spiritsID);
			}
			if (instance.has_count)
			{
				// 16 is field 2 with the varint wire type (2 << 3). With spiritsID 5 and count 3
				// the output is 08 05 10 03.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.count);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITS_CONVFRAGTOSTUFF instance)
		{
			// The body is built in a separate buffer first because its varint length has to come
			// before it; the four-byte example above gets the prefix 04.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_spiritsID { get { return m_isHave_spiritsID; } }
		public int spiritsID { get { return m_spiritsID; } set { m_spiritsID = value; m_isHave_spiritsID = true; } }
		public bool has_count { get { return m_isHave_count; } }
		public int count { get { return m_count; } set { m_count = value; m_isHave_count = true; } }
	}
}
