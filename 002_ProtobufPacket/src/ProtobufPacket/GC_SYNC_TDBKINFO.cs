/*
 * Holds five optional integer fields and converts them to and from the protocol buffer wire
 * format. Every Deserialize overload ends in Read; they differ only in where the message stops: at
 * the stream's end, at a caller-given byte count, or at a varint length prefix read first.
 * Serialize writes each field whose presence flag is set. SerializeToBytes and
 * SerializeLengthDelimited build on Serialize. Each property setter raises its field's flag, so
 * the flags record assignment, not non-zero values.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_TDBKINFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_TDBKINFO
	{
		/// <summary>
		/// Each value field is paired with a flag that only its property setter raises. Serialize
		/// consults the flag alone, so a field assigned 0 is still written, while an untouched one
		/// is omitted.
		/// </summary>
		private bool m_isHave_Tier;
		private int m_Tier;
		private bool m_isHave_Sweep;
		private int m_Sweep;
		private bool m_isHave_SweepCD;
		private int m_SweepCD;
		private bool m_isHave_SweepNeedCost;
		private int m_SweepNeedCost;
		private bool m_isHave_SEALUNLOCKCOUNT;
		private int m_SEALUNLOCKCOUNT;

		public static GC_SYNC_TDBKINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_TDBKINFO());
		}

		public static GC_SYNC_TDBKINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_TDBKINFO());
		}

		public static GC_SYNC_TDBKINFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute. With the stream at position 4 and length 10, Read stops at
			// position 14 and throws unless it lands there exactly.
			return Read(stream, stream.Position + length, new GC_SYNC_TDBKINFO());
		}

		public static GC_SYNC_TDBKINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_TDBKINFO());
		}

		public static GC_SYNC_TDBKINFO Deserialize(byte[] buffer, GC_SYNC_TDBKINFO instance)
		{
			// The buffer is read with no limit, so the message runs to the end of the array. An
			// empty array yields an instance with every flag false.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_TDBKINFO Deserialize(Stream stream, GC_SYNC_TDBKINFO instance)
		{
			// Fields present in the stream overwrite those of the given instance. Fields absent
			// from it keep their earlier values and flags.
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_TDBKINFO DeserializeLengthDelimited(Stream stream, GC_SYNC_TDBKINFO instance)
		{
			// The prefix is a varint. The limit is measured from the position just after it, so
			// the prefix bytes do not count toward the length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_TDBKINFO DeserializeLength(Stream stream, int length, GC_SYNC_TDBKINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_TDBKINFO Read(Stream stream, long limit, GC_SYNC_TDBKINFO instance)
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
						// Values travel as 64-bit varints and are truncated back to int. A
						// negative int written by Serialize sign-extends to ten bytes and reads
						// back unchanged. A repeated key for the same field overwrites the earlier
						// value.
						instance.Tier = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Sweep = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.SweepCD = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.SweepNeedCost = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.SEALUNLOCKCOUNT = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers with no case above, so unknown fields are passed
				// over and reading goes on.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_TDBKINFO instance)
		{
			if (instance.has_Tier)
			{
				// A key byte is the field number shifted left three bits plus wire type 0
				// (varint). So 8 is field 1, 16 is field 2, and so on up to 40 for field 5.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Tier);
			}
			if (instance.has_Sweep)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Sweep);
			}
			if (instance.has_SweepCD)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SweepCD);
			}
			if (instance.has_SweepNeedCost)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SweepNeedCost);
			}
			if (instance.has_SEALUNLOCKCOUNT)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SEALUNLOCKCOUNT);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_TDBKINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_TDBKINFO instance)
		{
			// The whole message is buffered first, because its byte count must precede it as a
			// varint. A 4-byte body is written as 4 followed by those bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Tier { get { return m_isHave_Tier; } }
		public int Tier { get { return m_Tier; } set { m_Tier = value; m_isHave_Tier = true; } }
		public bool has_Sweep { get { return m_isHave_Sweep; } }
		public int Sweep { get { return m_Sweep; } set { m_Sweep = value; m_isHave_Sweep = true; } }
		public bool has_SweepCD { get { return m_isHave_SweepCD; } }
		public int SweepCD { get { return m_SweepCD; } set { m_SweepCD = value; m_isHave_SweepCD = true; } }
		public bool has_SweepNeedCost { get { return m_isHave_SweepNeedCost; } }
		public int SweepNeedCost { get { return m_SweepNeedCost; } set { m_SweepNeedCost = value; m_isHave_SweepNeedCost = true; } }
		public bool has_SEALUNLOCKCOUNT { get { return m_isHave_SEALUNLOCKCOUNT; } }
		public int SEALUNLOCKCOUNT { get { return m_SEALUNLOCKCOUNT; } set { m_SEALUNLOCKCOUNT = value; m_isHave_SEALUNLOCKCOUNT = true; } }
	}
}
