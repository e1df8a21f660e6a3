/*
 * Converts a four-field client request to and from protocol buffer bytes, mixing varint ints with
 * one float. Each field has a presence flag raised by its setter. Serialize writes the flagged
 * fields in field-number order: the three ints as key plus varint, and needReputation as key plus
 * four raw bytes. Read decodes each by field number through the same setters, and all Deserialize
 * overloads share Read, differing only in source and bound.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_CHUANGONG_ADDMISSION_PAK carries it to the server. Fields as used by
	/// ChuanGongMissionView.
	/// </summary>
	[Serializable]
	public class CG_REQ_CHUANGONG_ADDMISSION
	{
		private bool m_isHave_needExp;
		private int m_needExp;
		private bool m_isHave_reward;
		private int m_reward;
		private bool m_isHave_needReputation;
		/// <summary>
		/// Stored as a 32-bit float and sent as fixed32, so it always takes exactly four bytes
		/// after its key, whatever its value.
		/// </summary>
		private float m_needReputation;
		private bool m_isHave_needTakeTimes;
		private int m_needTakeTimes;

		public static CG_REQ_CHUANGONG_ADDMISSION Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_CHUANGONG_ADDMISSION());
		}

		public static CG_REQ_CHUANGONG_ADDMISSION DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_CHUANGONG_ADDMISSION());
		}

		public static CG_REQ_CHUANGONG_ADDMISSION DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REQ_CHUANGONG_ADDMISSION());
		}

		public static CG_REQ_CHUANGONG_ADDMISSION Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_CHUANGONG_ADDMISSION());
		}

		public static CG_REQ_CHUANGONG_ADDMISSION Deserialize(byte[] buffer, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_CHUANGONG_ADDMISSION Deserialize(Stream stream, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_CHUANGONG_ADDMISSION DeserializeLengthDelimited(Stream stream, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			// The limit caps Read at the prefix's byte count; needExp 1 with needReputation 1.0f
			// makes a 7-byte body: 08 01 1D 00 00 80 3F.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_CHUANGONG_ADDMISSION DeserializeLength(Stream stream, int length, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_CHUANGONG_ADDMISSION Read(Stream stream, long limit, CG_REQ_CHUANGONG_ADDMISSION instance)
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
						// A repeated field overwrites the earlier value, so the last needExp in
						// the stream wins.
						instance.needExp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.reward = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// A new BinaryReader on the same stream reads the four little-endian bytes
						// of an IEEE single, leaving Position just after them for the next key.
						instance.needReputation = new BinaryReader(stream).ReadSingle();
						continue;
					case 4:
						instance.needTakeTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when the four-byte float or any other value extends past the limit of a
			// bounded read.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			if (instance.has_needExp)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.needExp);
			}
			if (instance.has_reward)
			{
				// 16 is field 2 as a varint; a reward that was set to 0 still emits 10 00.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.reward);
			}
			if (instance.has_needReputation)
			{
				// 29 is field 3 with wire type 5, fixed32 (3 << 3 | 5), matching the four bytes
				// that BinaryWriter writes next.
				stream.WriteByte(29);
				// BinaryWriter writes little-endian, so 1.0f goes out as 00 00 80 3F.
				new BinaryWriter(stream).Write(instance.needReputation);
			}
			if (instance.has_needTakeTimes)
			{
				stream.WriteByte(32);
				// 32 is field 4 as a varint (4 << 3 | 0).
				ProtocolParser.WriteUInt64(stream, (ulong)instance.needTakeTimes);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_CHUANGONG_ADDMISSION instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_needExp { get { return m_isHave_needExp; } }
		public int needExp { get { return m_needExp; } set { m_needExp = value; m_isHave_needExp = true; } }
		public bool has_reward { get { return m_isHave_reward; } }
		public int reward { get { return m_reward; } set { m_reward = value; m_isHave_reward = true; } }
		public bool has_needReputation { get { return m_isHave_needReputation; } }
		public float needReputation { get { return m_needReputation; } set { m_needReputation = value; m_isHave_needReputation = true; } }
		public bool has_needTakeTimes { get { return m_isHave_needTakeTimes; } }
		public int needTakeTimes { get { return m_needTakeTimes; } set { m_needTakeTimes = value; m_isHave_needTakeTimes = true; } }
	}
}
