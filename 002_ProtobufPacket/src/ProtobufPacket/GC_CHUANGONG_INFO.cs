/*
 * Converts a server message between protobuf bytes and an object with per-field presence flags.
 * The message holds counters, levels, ids, a name, one float and four repeated lists. Every
 * Deserialize overload reaches Read, which walks keys until the stream ends or a byte limit is
 * reached, assigns scalars through the setters so they are marked present, and appends list items.
 * Serialize emits the flagged scalars and then every list element in ascending field number, using
 * one-byte keys for fields 1 to 15 and two-byte keys from field 16 on. MyReputation is the only
 * fixed-width field, moved as four raw bytes instead of a varint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHUANGONG_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHUANGONG_INFO
	{
		/// <summary>
		/// Each m_isHave flag is raised by its setter and never lowered in this class. Serialize
		/// writes a scalar only when its flag is set, so a value of 0 that was assigned is still
		/// sent.
		/// </summary>
		private bool m_isHave_TotalMissionWildExp;
		private long m_TotalMissionWildExp;
		private bool m_isHave_TodayWildExp;
		private long m_TodayWildExp;
		private bool m_isHave_SmallLevel;
		private int m_SmallLevel;
		private bool m_isHave_LargeLevel;
		private int m_LargeLevel;
		private bool m_isHave_Reputation;
		private int m_Reputation;
		private bool m_isHave_MyReputation;
		/// <summary>
		/// The one float field, carried on the wire as a fixed 32-bit value.
		/// </summary>
		private float m_MyReputation;
		private bool m_isHave_OrderTimes;
		private int m_OrderTimes;
		private bool m_isHave_OrderCout;
		private int m_OrderCout;
		private bool m_isHave_PlayerType;
		private int m_PlayerType;
		private bool m_isHave_MissionOwnerGuid;
		private ulong m_MissionOwnerGuid;
		private bool m_isHave_MissionOwnerLevel;
		private int m_MissionOwnerLevel;
		private bool m_isHave_MissionTakerGuid;
		private ulong m_MissionTakerGuid;
		private bool m_isHave_MissionTakerName;
		/// <summary>
		/// Unlike the other scalars, the name has no default and starts null.
		/// </summary>
		private string m_MissionTakerName;
		private bool m_isHave_MissionState;
		private int m_MissionState;
		private bool m_isHave_MissionNeedTakeTimes;
		private int m_MissionNeedTakeTimes;
		private bool m_isHave_MissionReward;
		private int m_MissionReward;
		private bool m_isHave_MissionNeedExp;
		private long m_MissionNeedExp;
		private bool m_isHave_RandomOwnerGuid;
		private ulong m_RandomOwnerGuid;
		private bool m_isHave_RandomOwnerLevel;
		private int m_RandomOwnerLevel;
		private bool m_isHave_RandomReward;
		private int m_RandomReward;
		private bool m_isHave_RandomNeedExp;
		private long m_RandomNeedExp;
		/// <summary>
		/// The four lists have no flags and start empty. Read restores any that were set to null,
		/// and Serialize skips null ones.
		/// </summary>
		private List<ulong> m_TakeOwnerGuid = new List<ulong>();
		private List<int> m_TakeOwnerLevel = new List<int>();
		private List<int> m_TakeReward = new List<int>();
		private List<long> m_TakeNeedExp = new List<long>();

		public static GC_CHUANGONG_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHUANGONG_INFO());
		}

		public static GC_CHUANGONG_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHUANGONG_INFO());
		}

		public static GC_CHUANGONG_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: from Position 100 with length 12, Read must stop exactly at
			// 112.
			return Read(stream, stream.Position + length, new GC_CHUANGONG_INFO());
		}

		public static GC_CHUANGONG_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHUANGONG_INFO());
		}

		public static GC_CHUANGONG_INFO Deserialize(byte[] buffer, GC_CHUANGONG_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHUANGONG_INFO Deserialize(Stream stream, GC_CHUANGONG_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHUANGONG_INFO DeserializeLengthDelimited(Stream stream, GC_CHUANGONG_INFO instance)
		{
			// The varint prefix is the body length. The limit becomes the position just after the
			// prefix plus that length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHUANGONG_INFO DeserializeLength(Stream stream, int length, GC_CHUANGONG_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHUANGONG_INFO Read(Stream stream, long limit, GC_CHUANGONG_INFO instance)
		{
			// Existing items are kept, so deserializing into a reused instance merges the old and
			// new list contents.
			if (instance.TakeOwnerGuid == null)
				instance.TakeOwnerGuid = new List<ulong>();
			if (instance.TakeOwnerLevel == null)
				instance.TakeOwnerLevel = new List<int>();
			if (instance.TakeReward == null)
				instance.TakeReward = new List<int>();
			if (instance.TakeNeedExp == null)
				instance.TakeNeedExp = new List<long>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// End of stream between fields is the normal finish of an unbounded read. In a
					// bounded read it means the data ran out before the declared length.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is invalid in protobuf, so a key decoding to it shows the
						// reader is out of step with the data.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Signed 64-bit values come back by casting the 64-bit varint. A negative
						// long that Serialize wrote as ten bytes round-trips to the same value.
						instance.TotalMissionWildExp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.TodayWildExp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.SmallLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.LargeLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.Reputation = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// Field 6 uses wire type 5, four little-endian bytes, which ReadSingle
						// turns into a float. The BinaryReader is left undisposed because
						// disposing it closes the underlying stream by default.
						instance.MyReputation = new BinaryReader(stream).ReadSingle();
						continue;
					case 7:
						instance.OrderTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.OrderCout = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.PlayerType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.MissionOwnerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.MissionOwnerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.MissionTakerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						// A repeated occurrence of any scalar field overwrites the earlier one, so
						// the last value on the wire wins.
						instance.MissionTakerName = ProtocolParser.ReadString(stream);
						continue;
					case 14:
						instance.MissionState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.MissionNeedTakeTimes = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						// From field 16 on, the key spans two bytes. ReadKey receives the stream
						// along with the first byte, and the switch compares against the full
						// field number.
						instance.MissionReward = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.MissionNeedExp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.RandomOwnerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.RandomOwnerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.RandomReward = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.RandomNeedExp = (long)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						// Each occurrence adds one element, so list order follows the order on the
						// wire.
						instance.TakeOwnerGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 23:
						instance.TakeOwnerLevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 24:
						instance.TakeReward.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 25:
						instance.TakeNeedExp.Add((long)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With limit 80, a value ending at 83 stops the loop at Position 83, and this check
			// raises the exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHUANGONG_INFO instance)
		{
			if (instance.has_TotalMissionWildExp)
			{
				// Key 8 is field 1 with wire type 0 (1 << 3 | 0). The long is cast to ulong bit
				// for bit, so a negative value takes ten varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalMissionWildExp);
			}
			if (instance.has_TodayWildExp)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TodayWildExp);
			}
			if (instance.has_SmallLevel)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SmallLevel);
			}
			if (instance.has_LargeLevel)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.LargeLevel);
			}
			if (instance.has_Reputation)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Reputation);
			}
			if (instance.has_MyReputation)
			{
				// Key 53 is field 6 with wire type 5 (6 << 3 | 5), a fixed 32-bit value.
				// BinaryWriter writes the float as four little-endian bytes and is not disposed,
				// which would close the stream.
				stream.WriteByte(53);
				new BinaryWriter(stream).Write(instance.MyReputation);
			}
			if (instance.has_OrderTimes)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OrderTimes);
			}
			if (instance.has_OrderCout)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OrderCout);
			}
			if (instance.has_PlayerType)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerType);
			}
			if (instance.has_MissionOwnerGuid)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, instance.MissionOwnerGuid);
			}
			if (instance.has_MissionOwnerLevel)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionOwnerLevel);
			}
			if (instance.has_MissionTakerGuid)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, instance.MissionTakerGuid);
			}
			// Checking for null as well as the flag means a name flagged but set to null is left
			// out instead of making GetBytes throw.
			if (instance.has_MissionTakerName && instance.MissionTakerName != null)
			{
				stream.WriteByte(106);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MissionTakerName));
			}
			if (instance.has_MissionState)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionState);
			}
			if (instance.has_MissionNeedTakeTimes)
			{
				stream.WriteByte(120);
				// 120 is 15 << 3, the last key that still fits in one byte.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionNeedTakeTimes);
			}
			if (instance.has_MissionReward)
			{
				// Field 16 shifts to 128, which as a varint needs two bytes. The low seven bits
				// are 0 plus the continuation bit, giving 0x80, and 128 >> 7 = 1 gives 0x01.
				stream.WriteByte(128); stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionReward);
			}
			if (instance.has_MissionNeedExp)
			{
				stream.WriteByte(136); stream.WriteByte(1);
				// 17 << 3 = 136 encodes as 0x88 0x01. Each later field adds 8 to the first byte
				// while the second stays 0x01.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MissionNeedExp);
			}
			if (instance.has_RandomOwnerGuid)
			{
				stream.WriteByte(144); stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, instance.RandomOwnerGuid);
			}
			if (instance.has_RandomOwnerLevel)
			{
				stream.WriteByte(152); stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RandomOwnerLevel);
			}
			if (instance.has_RandomReward)
			{
				stream.WriteByte(160); stream.WriteByte(1);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RandomReward);
			}
			if (instance.has_RandomNeedExp)
			{
				stream.WriteByte(168); stream.WriteByte(1);
				// A negative long goes out sign-preserved as its 64-bit pattern, and Read casts it
				// back.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RandomNeedExp);
			}
			// The lists follow all scalars, each as a run of its own elements with a two-byte key
			// per element. Nothing here ties the four list lengths together.
			if (instance.TakeOwnerGuid != null)
			{
				foreach (ulong v in instance.TakeOwnerGuid)
				{
					// 22 << 3 = 176 encodes as 0xB0 0x01.
					stream.WriteByte(176); stream.WriteByte(1);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.TakeOwnerLevel != null)
			{
				foreach (int v in instance.TakeOwnerLevel)
				{
					stream.WriteByte(184); stream.WriteByte(1);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.TakeReward != null)
			{
				foreach (int v in instance.TakeReward)
				{
					stream.WriteByte(192); stream.WriteByte(1);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.TakeNeedExp != null)
			{
				foreach (long v in instance.TakeNeedExp)
				{
					stream.WriteByte(200); stream.WriteByte(1);
					// 25 << 3 = 200 encodes as 0xC8 0x01. A negative long is sent as its ten-byte
					// 64-bit pattern.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CHUANGONG_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray returns only the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHUANGONG_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The whole body is built before anything is written, so its byte count can come first
			// as a varint.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_TotalMissionWildExp { get { return m_isHave_TotalMissionWildExp; } }
		/// <summary>
		/// Each setter stores the value and raises the matching flag.
		/// </summary>
		public long TotalMissionWildExp { get { return m_TotalMissionWildExp; } set { m_TotalMissionWildExp = value; m_isHave_TotalMissionWildExp = true; } }
		public bool has_TodayWildExp { get { return m_isHave_TodayWildExp; } }
		public long TodayWildExp { get { return m_TodayWildExp; } set { m_TodayWildExp = value; m_isHave_TodayWildExp = true; } }
		public bool has_SmallLevel { get { return m_isHave_SmallLevel; } }
		public int SmallLevel { get { return m_SmallLevel; } set { m_SmallLevel = value; m_isHave_SmallLevel = true; } }
		public bool has_LargeLevel { get { return m_isHave_LargeLevel; } }
		public int LargeLevel { get { return m_LargeLevel; } set { m_LargeLevel = value; m_isHave_LargeLevel = true; } }
		public bool has_Reputation { get { return m_isHave_Reputation; } }
		public int Reputation { get { return m_Reputation; } set { m_Reputation = value; m_isHave_Reputation = true; } }
		public bool has_MyReputation { get { return m_isHave_MyReputation; } }
		/// <summary>
		/// Setting the float raises its flag, so Serialize adds a five-byte field: the key 53 plus
		/// four value bytes.
		/// </summary>
		public float MyReputation { get { return m_MyReputation; } set { m_MyReputation = value; m_isHave_MyReputation = true; } }
		public bool has_OrderTimes { get { return m_isHave_OrderTimes; } }
		public int OrderTimes { get { return m_OrderTimes; } set { m_OrderTimes = value; m_isHave_OrderTimes = true; } }
		public bool has_OrderCout { get { return m_isHave_OrderCout; } }
		public int OrderCout { get { return m_OrderCout; } set { m_OrderCout = value; m_isHave_OrderCout = true; } }
		public bool has_PlayerType { get { return m_isHave_PlayerType; } }
		public int PlayerType { get { return m_PlayerType; } set { m_PlayerType = value; m_isHave_PlayerType = true; } }
		public bool has_MissionOwnerGuid { get { return m_isHave_MissionOwnerGuid; } }
		public ulong MissionOwnerGuid { get { return m_MissionOwnerGuid; } set { m_MissionOwnerGuid = value; m_isHave_MissionOwnerGuid = true; } }
		public bool has_MissionOwnerLevel { get { return m_isHave_MissionOwnerLevel; } }
		public int MissionOwnerLevel { get { return m_MissionOwnerLevel; } set { m_MissionOwnerLevel = value; m_isHave_MissionOwnerLevel = true; } }
		public bool has_MissionTakerGuid { get { return m_isHave_MissionTakerGuid; } }
		public ulong MissionTakerGuid { get { return m_MissionTakerGuid; } set { m_MissionTakerGuid = value; m_isHave_MissionTakerGuid = true; } }
		public bool has_MissionTakerName { get { return m_isHave_MissionTakerName; } }
		/// <summary>
		/// Assigning null still raises the flag, but Serialize leaves a null name off the wire.
		/// </summary>
		public string MissionTakerName { get { return m_MissionTakerName; } set { m_MissionTakerName = value; m_isHave_MissionTakerName = true; } }
		public bool has_MissionState { get { return m_isHave_MissionState; } }
		public int MissionState { get { return m_MissionState; } set { m_MissionState = value; m_isHave_MissionState = true; } }
		public bool has_MissionNeedTakeTimes { get { return m_isHave_MissionNeedTakeTimes; } }
		public int MissionNeedTakeTimes { get { return m_MissionNeedTakeTimes; } set { m_MissionNeedTakeTimes = value; m_isHave_MissionNeedTakeTimes = true; } }
		public bool has_MissionReward { get { return m_isHave_MissionReward; } }
		public int MissionReward { get { return m_MissionReward; } set { m_MissionReward = value; m_isHave_MissionReward = true; } }
		public bool has_MissionNeedExp { get { return m_isHave_MissionNeedExp; } }
		public long MissionNeedExp { get { return m_MissionNeedExp; } set { m_MissionNeedExp = value; m_isHave_MissionNeedExp = true; } }
		public bool has_RandomOwnerGuid { get { return m_isHave_RandomOwnerGuid; } }
		public ulong RandomOwnerGuid { get { return m_RandomOwnerGuid; } set { m_RandomOwnerGuid = value; m_isHave_RandomOwnerGuid = true; } }
		public bool has_RandomOwnerLevel { get { return m_isHave_RandomOwnerLevel; } }
		public int RandomOwnerLevel { get { return m_RandomOwnerLevel; } set { m_RandomOwnerLevel = value; m_isHave_RandomOwnerLevel = true; } }
		public bool has_RandomReward { get { return m_isHave_RandomReward; } }
		public int RandomReward { get { return m_RandomReward; } set { m_RandomReward = value; m_isHave_RandomReward = true; } }
		public bool has_RandomNeedExp { get { return m_isHave_RandomNeedExp; } }
		public long RandomNeedExp { get { return m_RandomNeedExp; } set { m_RandomNeedExp = value; m_isHave_RandomNeedExp = true; } }
		/// <summary>
		/// The list setters accept null and raise no flag. Serialize skips a null list, and Read
		/// replaces it before appending.
		/// </summary>
		public List<ulong> TakeOwnerGuid { get { return m_TakeOwnerGuid; } set { m_TakeOwnerGuid = value; } }
		public List<int> TakeOwnerLevel { get { return m_TakeOwnerLevel; } set { m_TakeOwnerLevel = value; } }
		public List<int> TakeReward { get { return m_TakeReward; } set { m_TakeReward = value; } }
		public List<long> TakeNeedExp { get { return m_TakeNeedExp; } set { m_TakeNeedExp = value; } }
	}
}
