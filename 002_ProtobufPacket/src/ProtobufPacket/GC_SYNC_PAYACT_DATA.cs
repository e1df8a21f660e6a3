/*
 * Carries one large state record as up to 66 protobuf fields: four bools, four integer lists,
 * several single integers, and two series of 27 integers keyed by level steps from 20 to 150 (the
 * plain series and the _A series). Each scalar has a presence flag that its setter raises, and
 * Serialize writes a scalar only when that flag is set, going in ascending field-number order. All
 * Deserialize overloads end in Read, which maps each field number back to its property and skips
 * unknown numbers. Fields above 15 need keys of two bytes, which is why Serialize switches from
 * WriteByte to WriteUInt32 partway through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_PAYACT_DATA_Handler.ReceivePacket. Fields as used by
	/// ChengZhangItem, ChengZhangItem_Fei, ChengZhangJiJin, ChengZhangJiJin_Fei.
	/// </summary>
	[Serializable]
	public class GC_SYNC_PAYACT_DATA
	{
		/// <summary>
		/// The first four value-and-flag pairs here are fields 63 to 66, although they are declared
		/// first. Declaration order has no effect on the wire, which follows the case numbers in
		/// Read and the key order in Serialize.
		/// </summary>
		private bool m_isHave_monthAccrual;
		private bool m_monthAccrual;
		/// <summary>
		/// Each m_isHave_ flag belongs to the field after it and is set only by that field's
		/// property setter, which both Read and other code go through. Nothing resets a flag once
		/// it is set.
		/// </summary>
		private bool m_isHave_monthAccrualLeftDays;
		private int m_monthAccrualLeftDays;
		private bool m_isHave_foreverAccrual;
		private bool m_foreverAccrual;
		private bool m_isHave_growUpFullLevel;
		private int m_growUpFullLevel;
		private bool m_isHave_samsaraGrowUp;
		private bool m_samsaraGrowUp;
		private bool m_isHave_growUp;
		private bool m_growUp;
		/// <summary>
		/// Repeated fields have no presence flag: an empty list stands for absent. Each list starts
		/// empty, so a new instance writes none of them.
		/// </summary>
		private List<int> m_samsaraGrowUp_Levels = new List<int>();
		private List<int> m_samsaraGrowUp_YBs = new List<int>();
		private bool m_isHave_samsaraGrowUp_AlreadyLevel;
		private int m_samsaraGrowUp_AlreadyLevel;
		/// <summary>
		/// ItemID and ItemCount are separate lists (fields 6 and 7) with no link between them in
		/// this class. Any pairing by index depends on both being written and read in the same
		/// order, and Read keeps that order by appending.
		/// </summary>
		private List<int> m_samsaraGrowUp_ItemID = new List<int>();
		private List<int> m_samsaraGrowUp_ItemCount = new List<int>();
		/// <summary>
		/// The growUp_N series maps N to field 8 + (N - 20) / 5, so growUp_20 is field 8, growUp_60
		/// is field 16 and growUp_150 is field 34.
		/// </summary>
		private bool m_isHave_growUp_20;
		private int m_growUp_20;
		private bool m_isHave_growUp_25;
		private int m_growUp_25;
		private bool m_isHave_growUp_30;
		private int m_growUp_30;
		private bool m_isHave_growUp_35;
		private int m_growUp_35;
		private bool m_isHave_growUp_40;
		private int m_growUp_40;
		private bool m_isHave_growUp_45;
		private int m_growUp_45;
		private bool m_isHave_growUp_50;
		private int m_growUp_50;
		private bool m_isHave_growUp_55;
		private int m_growUp_55;
		private bool m_isHave_growUp_60;
		private int m_growUp_60;
		private bool m_isHave_growUp_65;
		private int m_growUp_65;
		private bool m_isHave_growUp_70;
		private int m_growUp_70;
		private bool m_isHave_growUp_75;
		private int m_growUp_75;
		private bool m_isHave_growUp_80;
		private int m_growUp_80;
		private bool m_isHave_growUp_85;
		private int m_growUp_85;
		private bool m_isHave_growUp_90;
		private int m_growUp_90;
		private bool m_isHave_growUp_95;
		private int m_growUp_95;
		private bool m_isHave_growUp_100;
		private int m_growUp_100;
		private bool m_isHave_growUp_105;
		private int m_growUp_105;
		private bool m_isHave_growUp_110;
		private int m_growUp_110;
		private bool m_isHave_growUp_115;
		private int m_growUp_115;
		private bool m_isHave_growUp_120;
		private int m_growUp_120;
		private bool m_isHave_growUp_125;
		private int m_growUp_125;
		private bool m_isHave_growUp_130;
		private int m_growUp_130;
		private bool m_isHave_growUp_135;
		private int m_growUp_135;
		private bool m_isHave_growUp_140;
		private int m_growUp_140;
		private bool m_isHave_growUp_145;
		private int m_growUp_145;
		private bool m_isHave_growUp_150;
		private int m_growUp_150;
		/// <summary>
		/// growUpAlreadyLevel is field 35, between the plain series and the _A series.
		/// </summary>
		private bool m_isHave_growUpAlreadyLevel;
		private int m_growUpAlreadyLevel;
		/// <summary>
		/// The _A series maps N to field 36 + (N - 20) / 5, so growUp_20_A is field 36 and
		/// growUp_150_A is field 62.
		/// </summary>
		private bool m_isHave_growUp_20_A;
		private int m_growUp_20_A;
		private bool m_isHave_growUp_25_A;
		private int m_growUp_25_A;
		private bool m_isHave_growUp_30_A;
		private int m_growUp_30_A;
		private bool m_isHave_growUp_35_A;
		private int m_growUp_35_A;
		private bool m_isHave_growUp_40_A;
		private int m_growUp_40_A;
		private bool m_isHave_growUp_45_A;
		private int m_growUp_45_A;
		private bool m_isHave_growUp_50_A;
		private int m_growUp_50_A;
		private bool m_isHave_growUp_55_A;
		private int m_growUp_55_A;
		private bool m_isHave_growUp_60_A;
		private int m_growUp_60_A;
		private bool m_isHave_growUp_65_A;
		private int m_growUp_65_A;
		private bool m_isHave_growUp_70_A;
		private int m_growUp_70_A;
		private bool m_isHave_growUp_75_A;
		private int m_growUp_75_A;
		private bool m_isHave_growUp_80_A;
		private int m_growUp_80_A;
		private bool m_isHave_growUp_85_A;
		private int m_growUp_85_A;
		private bool m_isHave_growUp_90_A;
		private int m_growUp_90_A;
		private bool m_isHave_growUp_95_A;
		private int m_growUp_95_A;
		private bool m_isHave_growUp_100_A;
		private int m_growUp_100_A;
		private bool m_isHave_growUp_105_A;
		private int m_growUp_105_A;
		private bool m_isHave_growUp_110_A;
		private int m_growUp_110_A;
		private bool m_isHave_growUp_115_A;
		private int m_growUp_115_A;
		private bool m_isHave_growUp_120_A;
		private int m_growUp_120_A;
		private bool m_isHave_growUp_125_A;
		private int m_growUp_125_A;
		private bool m_isHave_growUp_130_A;
		private int m_growUp_130_A;
		private bool m_isHave_growUp_135_A;
		private int m_growUp_135_A;
		private bool m_isHave_growUp_140_A;
		private int m_growUp_140_A;
		private bool m_isHave_growUp_145_A;
		private int m_growUp_145_A;
		private bool m_isHave_growUp_150_A;
		private int m_growUp_150_A;

		/// <summary>
		/// Reads to the end of the stream, so every remaining byte is parsed as part of this one
		/// message. The stream must hold nothing after it.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_PAYACT_DATA());
		}

		/// <summary>
		/// Expects a varint length prefix before the body, as written by SerializeLengthDelimited,
		/// and leaves the stream just after the body.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_PAYACT_DATA());
		}

		/// <summary>
		/// Stops exactly length bytes past the current position. The stream must support Position.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_PAYACT_DATA());
		}

		/// <summary>
		/// Wraps the array in a MemoryStream that is disposed before the method returns. The values
		/// are copied into fields and lists, so the result does not depend on that stream.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_PAYACT_DATA());
		}

		/// <summary>
		/// The stream's length equals the buffer's length, so the whole array is parsed as a single
		/// message.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA Deserialize(byte[] buffer, GC_SYNC_PAYACT_DATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// Reading into an existing instance overwrites the scalars that appear in the data and
		/// appends to the four lists. State from an earlier message survives for every field this
		/// message leaves out.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA Deserialize(Stream stream, GC_SYNC_PAYACT_DATA instance)
		{
			return Read(stream, -1, instance);
		}

		/// <summary>
		/// Example: a prefix byte 05 read at position 10 leaves Position at 11, so the limit
		/// becomes 16.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA DeserializeLengthDelimited(Stream stream, GC_SYNC_PAYACT_DATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// length counts from the current Position, so a length of 0 reads nothing: the loop does
		/// not run, the final check passes, and the instance comes back unchanged.
		/// </summary>
		public static GC_SYNC_PAYACT_DATA DeserializeLength(Stream stream, int length, GC_SYNC_PAYACT_DATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_PAYACT_DATA Read(Stream stream, long limit, GC_SYNC_PAYACT_DATA instance)
		{
			// Restores any list a caller set to null, because cases 3, 4, 6 and 7 call Add on it
			// unconditionally.
			if (instance.samsaraGrowUp_Levels == null)
				instance.samsaraGrowUp_Levels = new List<int>();
			if (instance.samsaraGrowUp_YBs == null)
				instance.samsaraGrowUp_YBs = new List<int>();
			if (instance.samsaraGrowUp_ItemID == null)
				instance.samsaraGrowUp_ItemID = new List<int>();
			if (instance.samsaraGrowUp_ItemCount == null)
				instance.samsaraGrowUp_ItemCount = new List<int>();
			// A negative limit is never compared with Position, so unlimited reads also work on
			// streams that cannot report their position.
			while (limit < 0 || stream.Position < limit)
			{
				// The first key byte is read on its own so that a clean end of stream can be told
				// apart from a truncated message. Without a limit, the end of the stream ends the
				// read. With a limit, bytes were promised, so it throws.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// For fields 16 and above, the first byte has its high bit set (0x80 for field
				// 16), and ReadKey continues from that byte to decode the full key.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Protobuf field numbers start at 1, so 0 here can only come from input that
					// is out of step or damaged.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					// Fields 1, 2, 63 and 65 go through ReadBool. All other scalars are varints
					// narrowed to int, which keeps their low 32 bits.
					case 1:
						instance.samsaraGrowUp = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.growUp = ProtocolParser.ReadBool(stream);
						continue;
					// Fields 3, 4, 6 and 7 each add one element per occurrence, so each list keeps
					// the order in which its elements arrived.
					case 3:
						instance.samsaraGrowUp_Levels.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Field 4 is a list of its own, and nothing in this class ties its length or
					// order to field 3.
					case 4:
						instance.samsaraGrowUp_YBs.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Field 5 overwrites on each occurrence, so if it appears twice the last value
					// wins, as with every scalar case.
					case 5:
						instance.samsaraGrowUp_AlreadyLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.samsaraGrowUp_ItemID.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.samsaraGrowUp_ItemCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Cases 8 to 34 fill growUp_20 through growUp_150 in steps of 5: field 8 + k
					// goes to growUp_(20 + 5k).
					case 8:
						instance.growUp_20 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.growUp_25 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.growUp_30 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.growUp_35 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.growUp_40 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.growUp_45 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 14:
						instance.growUp_50 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.growUp_55 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Field 16 is the first field whose key takes two bytes on the wire (80 01).
					// It reaches this case through the same switch once ReadKey has consumed both
					// bytes.
					case 16:
						instance.growUp_60 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 17:
						instance.growUp_65 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.growUp_70 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 19:
						instance.growUp_75 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 20:
						instance.growUp_80 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 21:
						instance.growUp_85 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 22:
						instance.growUp_90 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 23:
						instance.growUp_95 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.growUp_100 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 25:
						instance.growUp_105 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 26:
						instance.growUp_110 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 27:
						instance.growUp_115 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 28:
						instance.growUp_120 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 29:
						instance.growUp_125 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 30:
						instance.growUp_130 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 31:
						instance.growUp_135 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.growUp_140 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 33:
						instance.growUp_145 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.growUp_150 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Field 35 is growUpAlreadyLevel. It is followed by cases 36 to 62 for the _A
					// series, where field 36 + k goes to growUp_(20 + 5k)_A.
					case 35:
						instance.growUpAlreadyLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 36:
						instance.growUp_20_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 37:
						instance.growUp_25_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 38:
						instance.growUp_30_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 39:
						instance.growUp_35_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.growUp_40_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 41:
						instance.growUp_45_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 42:
						instance.growUp_50_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 43:
						instance.growUp_55_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 44:
						instance.growUp_60_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 45:
						instance.growUp_65_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 46:
						instance.growUp_70_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 47:
						instance.growUp_75_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 48:
						instance.growUp_80_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 49:
						instance.growUp_85_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 50:
						instance.growUp_90_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 51:
						instance.growUp_95_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 52:
						instance.growUp_100_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 53:
						instance.growUp_105_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 54:
						instance.growUp_110_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 55:
						instance.growUp_115_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.growUp_120_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 57:
						instance.growUp_125_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						instance.growUp_130_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 59:
						instance.growUp_135_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 60:
						instance.growUp_140_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 61:
						instance.growUp_145_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 62:
						instance.growUp_150_A = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					// Fields 63 to 66 are the last four and have the widest keys in this message,
					// up to 528 for field 66.
					case 63:
						instance.monthAccrual = ProtocolParser.ReadBool(stream);
						continue;
					case 64:
						instance.monthAccrualLeftDays = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 65:
						instance.foreverAccrual = ProtocolParser.ReadBool(stream);
						continue;
					case 66:
						instance.growUpFullLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers that have no case above. SkipKey consumes the
				// payload according to the key's wire type, so the next pass starts at a key.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last field's payload reached past the limit, Position is beyond it and the
			// read fails here instead of returning a partly filled instance with the stream left
			// past its message.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Writes only the flagged scalars and every list element, in ascending field order. An
		/// instance with nothing set and empty lists writes zero bytes.
		/// </summary>
		public static void Serialize(Stream stream, GC_SYNC_PAYACT_DATA instance)
		{
			if (instance.has_samsaraGrowUp)
			{
				// 8 is field 1 with wire type 0. For varints and bools, a single-byte key is field
				// << 3.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.samsaraGrowUp);
			}
			if (instance.has_growUp)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.growUp);
			}
			// Lists are written unpacked, one key per element. A null list is skipped and an empty
			// one writes nothing, and the reader cannot tell the two apart.
			if (instance.samsaraGrowUp_Levels != null)
			{
				foreach (int v in instance.samsaraGrowUp_Levels)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.samsaraGrowUp_YBs != null)
			{
				foreach (int v in instance.samsaraGrowUp_YBs)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			// Only has_samsaraGrowUp_AlreadyLevel decides. An explicitly set 0 is written as 28 00
			// and survives a round trip, while an unset value is left out.
			if (instance.has_samsaraGrowUp_AlreadyLevel)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.samsaraGrowUp_AlreadyLevel);
			}
			if (instance.samsaraGrowUp_ItemID != null)
			{
				foreach (int v in instance.samsaraGrowUp_ItemID)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.samsaraGrowUp_ItemCount != null)
			{
				foreach (int v in instance.samsaraGrowUp_ItemCount)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			// Keys 64 to 120 cover fields 8 to 15, the last fields whose key still fits in one
			// byte (15 << 3 = 120).
			if (instance.has_growUp_20)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_20);
			}
			if (instance.has_growUp_25)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_25);
			}
			if (instance.has_growUp_30)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_30);
			}
			if (instance.has_growUp_35)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_35);
			}
			if (instance.has_growUp_40)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_40);
			}
			if (instance.has_growUp_45)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_45);
			}
			if (instance.has_growUp_50)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_50);
			}
			// Field 15, key 120, is the last single-byte key. Giving a field here a number above
			// 15 would also mean switching its key write to WriteUInt32.
			if (instance.has_growUp_55)
			{
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_55);
			}
			// From field 16 on, the key is 128 or more, so it must be written as a varint:
			// WriteUInt32(128) emits 80 01. A single WriteByte would emit one byte that the reader
			// decodes as the start of a different, longer key.
			if (instance.has_growUp_60)
			{
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_60);
			}
			if (instance.has_growUp_65)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_65);
			}
			if (instance.has_growUp_70)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_70);
			}
			if (instance.has_growUp_75)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_75);
			}
			if (instance.has_growUp_80)
			{
				ProtocolParser.WriteUInt32(stream, 160);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_80);
			}
			if (instance.has_growUp_85)
			{
				ProtocolParser.WriteUInt32(stream, 168);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_85);
			}
			if (instance.has_growUp_90)
			{
				ProtocolParser.WriteUInt32(stream, 176);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_90);
			}
			if (instance.has_growUp_95)
			{
				ProtocolParser.WriteUInt32(stream, 184);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_95);
			}
			if (instance.has_growUp_100)
			{
				// growUp_100 is field 24, and its key 24 << 3 = 192 is written as C0 01.
				ProtocolParser.WriteUInt32(stream, 192);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_100);
			}
			if (instance.has_growUp_105)
			{
				ProtocolParser.WriteUInt32(stream, 200);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_105);
			}
			if (instance.has_growUp_110)
			{
				ProtocolParser.WriteUInt32(stream, 208);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_110);
			}
			if (instance.has_growUp_115)
			{
				ProtocolParser.WriteUInt32(stream, 216);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_115);
			}
			if (instance.has_growUp_120)
			{
				ProtocolParser.WriteUInt32(stream, 224);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_120);
			}
			if (instance.has_growUp_125)
			{
				ProtocolParser.WriteUInt32(stream, 232);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_125);
			}
			if (instance.has_growUp_130)
			{
				ProtocolParser.WriteUInt32(stream, 240);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_130);
			}
			if (instance.has_growUp_135)
			{
				ProtocolParser.WriteUInt32(stream, 248);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_135);
			}
			// growUp_140 is field 32, and its key 256 is written as 80 02. The second key byte
			// goes up by one every 16 fields.
			if (instance.has_growUp_140)
			{
				ProtocolParser.WriteUInt32(stream, 256);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_140);
			}
			if (instance.has_growUp_145)
			{
				ProtocolParser.WriteUInt32(stream, 264);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_145);
			}
			// growUp_150 closes the plain series at field 34 with key 272 (90 02).
			if (instance.has_growUp_150)
			{
				ProtocolParser.WriteUInt32(stream, 272);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_150);
			}
			// growUpAlreadyLevel, field 35, has key 280, written as 98 02, and sits between the
			// two growUp series.
			if (instance.has_growUpAlreadyLevel)
			{
				ProtocolParser.WriteUInt32(stream, 280);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUpAlreadyLevel);
			}
			// The _A series keys run from 288 (field 36) to 496 (field 62) in steps of 8, one
			// field per level step.
			if (instance.has_growUp_20_A)
			{
				ProtocolParser.WriteUInt32(stream, 288);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_20_A);
			}
			if (instance.has_growUp_25_A)
			{
				ProtocolParser.WriteUInt32(stream, 296);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_25_A);
			}
			if (instance.has_growUp_30_A)
			{
				ProtocolParser.WriteUInt32(stream, 304);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_30_A);
			}
			if (instance.has_growUp_35_A)
			{
				ProtocolParser.WriteUInt32(stream, 312);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_35_A);
			}
			if (instance.has_growUp_40_A)
			{
				ProtocolParser.WriteUInt32(stream, 320);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_40_A);
			}
			if (instance.has_growUp_45_A)
			{
				ProtocolParser.WriteUInt32(stream, 328);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_45_A);
			}
			if (instance.has_growUp_50_A)
			{
				ProtocolParser.WriteUInt32(stream, 336);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_50_A);
			}
			if (instance.has_growUp_55_A)
			{
				ProtocolParser.WriteUInt32(stream, 344);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_55_A);
			}
			if (instance.has_growUp_60_A)
			{
				ProtocolParser.WriteUInt32(stream, 352);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_60_A);
			}
			if (instance.has_growUp_65_A)
			{
				ProtocolParser.WriteUInt32(stream, 360);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_65_A);
			}
			if (instance.has_growUp_70_A)
			{
				ProtocolParser.WriteUInt32(stream, 368);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_70_A);
			}
			if (instance.has_growUp_75_A)
			{
				ProtocolParser.WriteUInt32(stream, 376);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_75_A);
			}
			if (instance.has_growUp_80_A)
			{
				ProtocolParser.WriteUInt32(stream, 384);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_80_A);
			}
			if (instance.has_growUp_85_A)
			{
				ProtocolParser.WriteUInt32(stream, 392);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_85_A);
			}
			if (instance.has_growUp_90_A)
			{
				ProtocolParser.WriteUInt32(stream, 400);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_90_A);
			}
			if (instance.has_growUp_95_A)
			{
				ProtocolParser.WriteUInt32(stream, 408);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_95_A);
			}
			if (instance.has_growUp_100_A)
			{
				ProtocolParser.WriteUInt32(stream, 416);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_100_A);
			}
			if (instance.has_growUp_105_A)
			{
				ProtocolParser.WriteUInt32(stream, 424);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_105_A);
			}
			if (instance.has_growUp_110_A)
			{
				ProtocolParser.WriteUInt32(stream, 432);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_110_A);
			}
			if (instance.has_growUp_115_A)
			{
				ProtocolParser.WriteUInt32(stream, 440);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_115_A);
			}
			if (instance.has_growUp_120_A)
			{
				ProtocolParser.WriteUInt32(stream, 448);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_120_A);
			}
			if (instance.has_growUp_125_A)
			{
				ProtocolParser.WriteUInt32(stream, 456);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_125_A);
			}
			if (instance.has_growUp_130_A)
			{
				ProtocolParser.WriteUInt32(stream, 464);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_130_A);
			}
			if (instance.has_growUp_135_A)
			{
				ProtocolParser.WriteUInt32(stream, 472);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_135_A);
			}
			if (instance.has_growUp_140_A)
			{
				ProtocolParser.WriteUInt32(stream, 480);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_140_A);
			}
			if (instance.has_growUp_145_A)
			{
				ProtocolParser.WriteUInt32(stream, 488);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_145_A);
			}
			// growUp_150_A, field 62, ends the _A series with key 496, which is written as F0 03.
			if (instance.has_growUp_150_A)
			{
				ProtocolParser.WriteUInt32(stream, 496);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUp_150_A);
			}
			// The bools at fields 63 and 65 use WriteBool to match ReadBool in Read. Their keys
			// are 504 and 520.
			if (instance.has_monthAccrual)
			{
				ProtocolParser.WriteUInt32(stream, 504);
				ProtocolParser.WriteBool(stream, instance.monthAccrual);
			}
			// monthAccrualLeftDays is an int at field 64 with key 512 (80 04). A negative value is
			// written as a ten-byte varint and restored by the int cast in Read.
			if (instance.has_monthAccrualLeftDays)
			{
				ProtocolParser.WriteUInt32(stream, 512);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.monthAccrualLeftDays);
			}
			if (instance.has_foreverAccrual)
			{
				ProtocolParser.WriteUInt32(stream, 520);
				ProtocolParser.WriteBool(stream, instance.foreverAccrual);
			}
			// Field 66, the highest number here, has key 528, written as 90 04.
			if (instance.has_growUpFullLevel)
			{
				ProtocolParser.WriteUInt32(stream, 528);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.growUpFullLevel);
			}
		}

		/// <summary>
		/// Serializing into a MemoryStream first gives the exact body length, which
		/// SerializeLengthDelimited needs before it can write the prefix.
		/// </summary>
		public static byte[] SerializeToBytes(GC_SYNC_PAYACT_DATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// Writes the body size as a varint, then the body. An empty instance produces the single
		/// byte 00, which DeserializeLengthDelimited reads back as an instance with nothing set.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_PAYACT_DATA instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Each has_ property is read-only and reports whether the matching setter has run, whether
		/// from Read or from other code. Serialize uses it alone to decide which scalars to write.
		/// </summary>
		public bool has_samsaraGrowUp { get { return m_isHave_samsaraGrowUp; } }
		/// <summary>
		/// Setting false still marks the field as present, so Serialize writes 08 00 for it.
		/// </summary>
		public bool samsaraGrowUp { get { return m_samsaraGrowUp; } set { m_samsaraGrowUp = value; m_isHave_samsaraGrowUp = true; } }
		public bool has_growUp { get { return m_isHave_growUp; } }
		public bool growUp { get { return m_growUp; } set { m_growUp = value; m_isHave_growUp = true; } }
		/// <summary>
		/// List properties have no has_ counterpart and can be replaced or set to null. Read
		/// recreates a null list and Serialize skips one.
		/// </summary>
		public List<int> samsaraGrowUp_Levels { get { return m_samsaraGrowUp_Levels; } set { m_samsaraGrowUp_Levels = value; } }
		public List<int> samsaraGrowUp_YBs { get { return m_samsaraGrowUp_YBs; } set { m_samsaraGrowUp_YBs = value; } }
		public bool has_samsaraGrowUp_AlreadyLevel { get { return m_isHave_samsaraGrowUp_AlreadyLevel; } }
		public int samsaraGrowUp_AlreadyLevel { get { return m_samsaraGrowUp_AlreadyLevel; } set { m_samsaraGrowUp_AlreadyLevel = value; m_isHave_samsaraGrowUp_AlreadyLevel = true; } }
		public List<int> samsaraGrowUp_ItemID { get { return m_samsaraGrowUp_ItemID; } set { m_samsaraGrowUp_ItemID = value; } }
		public List<int> samsaraGrowUp_ItemCount { get { return m_samsaraGrowUp_ItemCount; } set { m_samsaraGrowUp_ItemCount = value; } }
		/// <summary>
		/// From here to growUp_150, each property pair stores one value of the plain series.
		/// Setting any of them, even to 0, adds that field to the next Serialize.
		/// </summary>
		public bool has_growUp_20 { get { return m_isHave_growUp_20; } }
		public int growUp_20 { get { return m_growUp_20; } set { m_growUp_20 = value; m_isHave_growUp_20 = true; } }
		public bool has_growUp_25 { get { return m_isHave_growUp_25; } }
		public int growUp_25 { get { return m_growUp_25; } set { m_growUp_25 = value; m_isHave_growUp_25 = true; } }
		public bool has_growUp_30 { get { return m_isHave_growUp_30; } }
		public int growUp_30 { get { return m_growUp_30; } set { m_growUp_30 = value; m_isHave_growUp_30 = true; } }
		public bool has_growUp_35 { get { return m_isHave_growUp_35; } }
		public int growUp_35 { get { return m_growUp_35; } set { m_growUp_35 = value; m_isHave_growUp_35 = true; } }
		public bool has_growUp_40 { get { return m_isHave_growUp_40; } }
		public int growUp_40 { get { return m_growUp_40; } set { m_growUp_40 = value; m_isHave_growUp_40 = true; } }
		public bool has_growUp_45 { get { return m_isHave_growUp_45; } }
		public int growUp_45 { get { return m_growUp_45; } set { m_growUp_45 = value; m_isHave_growUp_45 = true; } }
		public bool has_growUp_50 { get { return m_isHave_growUp_50; } }
		public int growUp_50 { get { return m_growUp_50; } set { m_growUp_50 = value; m_isHave_growUp_50 = true; } }
		public bool has_growUp_55 { get { return m_isHave_growUp_55; } }
		public int growUp_55 { get { return m_growUp_55; } set { m_growUp_55 = value; m_isHave_growUp_55 = true; } }
		public bool has_growUp_60 { get { return m_isHave_growUp_60; } }
		public int growUp_60 { get { return m_growUp_60; } set { m_growUp_60 = value; m_isHave_growUp_60 = true; } }
		public bool has_growUp_65 { get { return m_isHave_growUp_65; } }
		public int growUp_65 { get { return m_growUp_65; } set { m_growUp_65 = value; m_isHave_growUp_65 = true; } }
		public bool has_growUp_70 { get { return m_isHave_growUp_70; } }
		public int growUp_70 { get { return m_growUp_70; } set { m_growUp_70 = value; m_isHave_growUp_70 = true; } }
		public bool has_growUp_75 { get { return m_isHave_growUp_75; } }
		public int growUp_75 { get { return m_growUp_75; } set { m_growUp_75 = value; m_isHave_growUp_75 = true; } }
		public bool has_growUp_80 { get { return m_isHave_growUp_80; } }
		public int growUp_80 { get { return m_growUp_80; } set { m_growUp_80 = value; m_isHave_growUp_80 = true; } }
		public bool has_growUp_85 { get { return m_isHave_growUp_85; } }
		public int growUp_85 { get { return m_growUp_85; } set { m_growUp_85 = value; m_isHave_growUp_85 = true; } }
		public bool has_growUp_90 { get { return m_isHave_growUp_90; } }
		public int growUp_90 { get { return m_growUp_90; } set { m_growUp_90 = value; m_isHave_growUp_90 = true; } }
		public bool has_growUp_95 { get { return m_isHave_growUp_95; } }
		public int growUp_95 { get { return m_growUp_95; } set { m_growUp_95 = value; m_isHave_growUp_95 = true; } }
		public bool has_growUp_100 { get { return m_isHave_growUp_100; } }
		public int growUp_100 { get { return m_growUp_100; } set { m_growUp_100 = value; m_isHave_growUp_100 = true; } }
		public bool has_growUp_105 { get { return m_isHave_growUp_105; } }
		public int growUp_105 { get { return m_growUp_105; } set { m_growUp_105 = value; m_isHave_growUp_105 = true; } }
		public bool has_growUp_110 { get { return m_isHave_growUp_110; } }
		public int growUp_110 { get { return m_growUp_110; } set { m_growUp_110 = value; m_isHave_growUp_110 = true; } }
		public bool has_growUp_115 { get { return m_isHave_growUp_115; } }
		public int growUp_115 { get { return m_growUp_115; } set { m_growUp_115 = value; m_isHave_growUp_115 = true; } }
		public bool has_growUp_120 { get { return m_isHave_growUp_120; } }
		public int growUp_120 { get { return m_growUp_120; } set { m_growUp_120 = value; m_isHave_growUp_120 = true; } }
		public bool has_growUp_125 { get { return m_isHave_growUp_125; } }
		public int growUp_125 { get { return m_growUp_125; } set { m_growUp_125 = value; m_isHave_growUp_125 = true; } }
		public bool has_growUp_130 { get { return m_isHave_growUp_130; } }
		public int growUp_130 { get { return m_growUp_130; } set { m_growUp_130 = value; m_isHave_growUp_130 = true; } }
		public bool has_growUp_135 { get { return m_isHave_growUp_135; } }
		public int growUp_135 { get { return m_growUp_135; } set { m_growUp_135 = value; m_isHave_growUp_135 = true; } }
		public bool has_growUp_140 { get { return m_isHave_growUp_140; } }
		public int growUp_140 { get { return m_growUp_140; } set { m_growUp_140 = value; m_isHave_growUp_140 = true; } }
		public bool has_growUp_145 { get { return m_isHave_growUp_145; } }
		public int growUp_145 { get { return m_growUp_145; } set { m_growUp_145 = value; m_isHave_growUp_145 = true; } }
		public bool has_growUp_150 { get { return m_isHave_growUp_150; } }
		public int growUp_150 { get { return m_growUp_150; } set { m_growUp_150 = value; m_isHave_growUp_150 = true; } }
		public bool has_growUpAlreadyLevel { get { return m_isHave_growUpAlreadyLevel; } }
		public int growUpAlreadyLevel { get { return m_growUpAlreadyLevel; } set { m_growUpAlreadyLevel = value; m_isHave_growUpAlreadyLevel = true; } }
		/// <summary>
		/// The _A properties match the plain series one to one by level step but use fields 36 to
		/// 62, so growUp_50_A and growUp_50 hold separate values.
		/// </summary>
		public bool has_growUp_20_A { get { return m_isHave_growUp_20_A; } }
		public int growUp_20_A { get { return m_growUp_20_A; } set { m_growUp_20_A = value; m_isHave_growUp_20_A = true; } }
		public bool has_growUp_25_A { get { return m_isHave_growUp_25_A; } }
		public int growUp_25_A { get { return m_growUp_25_A; } set { m_growUp_25_A = value; m_isHave_growUp_25_A = true; } }
		public bool has_growUp_30_A { get { return m_isHave_growUp_30_A; } }
		public int growUp_30_A { get { return m_growUp_30_A; } set { m_growUp_30_A = value; m_isHave_growUp_30_A = true; } }
		public bool has_growUp_35_A { get { return m_isHave_growUp_35_A; } }
		public int growUp_35_A { get { return m_growUp_35_A; } set { m_growUp_35_A = value; m_isHave_growUp_35_A = true; } }
		public bool has_growUp_40_A { get { return m_isHave_growUp_40_A; } }
		public int growUp_40_A { get { return m_growUp_40_A; } set { m_growUp_40_A = value; m_isHave_growUp_40_A = true; } }
		public bool has_growUp_45_A { get { return m_isHave_growUp_45_A; } }
		public int growUp_45_A { get { return m_growUp_45_A; } set { m_growUp_45_A = value; m_isHave_growUp_45_A = true; } }
		public bool has_growUp_50_A { get { return m_isHave_growUp_50_A; } }
		public int growUp_50_A { get { return m_growUp_50_A; } set { m_growUp_50_A = value; m_isHave_growUp_50_A = true; } }
		public bool has_growUp_55_A { get { return m_isHave_growUp_55_A; } }
		public int growUp_55_A { get { return m_growUp_55_A; } set { m_growUp_55_A = value; m_isHave_growUp_55_A = true; } }
		public bool has_growUp_60_A { get { return m_isHave_growUp_60_A; } }
		public int growUp_60_A { get { return m_growUp_60_A; } set { m_growUp_60_A = value; m_isHave_growUp_60_A = true; } }
		public bool has_growUp_65_A { get { return m_isHave_growUp_65_A; } }
		public int growUp_65_A { get { return m_growUp_65_A; } set { m_growUp_65_A = value; m_isHave_growUp_65_A = true; } }
		public bool has_growUp_70_A { get { return m_isHave_growUp_70_A; } }
		public int growUp_70_A { get { return m_growUp_70_A; } set { m_growUp_70_A = value; m_isHave_growUp_70_A = true; } }
		public bool has_growUp_75_A { get { return m_isHave_growUp_75_A; } }
		public int growUp_75_A { get { return m_growUp_75_A; } set { m_growUp_75_A = value; m_isHave_growUp_75_A = true; } }
		public bool has_growUp_80_A { get { return m_isHave_growUp_80_A; } }
		public int growUp_80_A { get { return m_growUp_80_A; } set { m_growUp_80_A = value; m_isHave_growUp_80_A = true; } }
		public bool has_growUp_85_A { get { return m_isHave_growUp_85_A; } }
		public int growUp_85_A { get { return m_growUp_85_A; } set { m_growUp_85_A = value; m_isHave_growUp_85_A = true; } }
		public bool has_growUp_90_A { get { return m_isHave_growUp_90_A; } }
		public int growUp_90_A { get { return m_growUp_90_A; } set { m_growUp_90_A = value; m_isHave_growUp_90_A = true; } }
		public bool has_growUp_95_A { get { return m_isHave_growUp_95_A; } }
		public int growUp_95_A { get { return m_growUp_95_A; } set { m_growUp_95_A = value; m_isHave_growUp_95_A = true; } }
		public bool has_growUp_100_A { get { return m_isHave_growUp_100_A; } }
		public int growUp_100_A { get { return m_growUp_100_A; } set { m_growUp_100_A = value; m_isHave_growUp_100_A = true; } }
		public bool has_growUp_105_A { get { return m_isHave_growUp_105_A; } }
		public int growUp_105_A { get { return m_growUp_105_A; } set { m_growUp_105_A = value; m_isHave_growUp_105_A = true; } }
		public bool has_growUp_110_A { get { return m_isHave_growUp_110_A; } }
		public int growUp_110_A { get { return m_growUp_110_A; } set { m_growUp_110_A = value; m_isHave_growUp_110_A = true; } }
		public bool has_growUp_115_A { get { return m_isHave_growUp_115_A; } }
		public int growUp_115_A { get { return m_growUp_115_A; } set { m_growUp_115_A = value; m_isHave_growUp_115_A = true; } }
		public bool has_growUp_120_A { get { return m_isHave_growUp_120_A; } }
		public int growUp_120_A { get { return m_growUp_120_A; } set { m_growUp_120_A = value; m_isHave_growUp_120_A = true; } }
		public bool has_growUp_125_A { get { return m_isHave_growUp_125_A; } }
		public int growUp_125_A { get { return m_growUp_125_A; } set { m_growUp_125_A = value; m_isHave_growUp_125_A = true; } }
		public bool has_growUp_130_A { get { return m_isHave_growUp_130_A; } }
		public int growUp_130_A { get { return m_growUp_130_A; } set { m_growUp_130_A = value; m_isHave_growUp_130_A = true; } }
		public bool has_growUp_135_A { get { return m_isHave_growUp_135_A; } }
		public int growUp_135_A { get { return m_growUp_135_A; } set { m_growUp_135_A = value; m_isHave_growUp_135_A = true; } }
		public bool has_growUp_140_A { get { return m_isHave_growUp_140_A; } }
		public int growUp_140_A { get { return m_growUp_140_A; } set { m_growUp_140_A = value; m_isHave_growUp_140_A = true; } }
		public bool has_growUp_145_A { get { return m_isHave_growUp_145_A; } }
		public int growUp_145_A { get { return m_growUp_145_A; } set { m_growUp_145_A = value; m_isHave_growUp_145_A = true; } }
		public bool has_growUp_150_A { get { return m_isHave_growUp_150_A; } }
		public int growUp_150_A { get { return m_growUp_150_A; } set { m_growUp_150_A = value; m_isHave_growUp_150_A = true; } }
		/// <summary>
		/// These last four properties hold fields 63 to 66. On a new instance, reading a message
		/// that lacks one of them leaves both the value and its has_ flag at their defaults.
		/// </summary>
		public bool has_monthAccrual { get { return m_isHave_monthAccrual; } }
		public bool monthAccrual { get { return m_monthAccrual; } set { m_monthAccrual = value; m_isHave_monthAccrual = true; } }
		public bool has_monthAccrualLeftDays { get { return m_isHave_monthAccrualLeftDays; } }
		public int monthAccrualLeftDays { get { return m_monthAccrualLeftDays; } set { m_monthAccrualLeftDays = value; m_isHave_monthAccrualLeftDays = true; } }
		public bool has_foreverAccrual { get { return m_isHave_foreverAccrual; } }
		public bool foreverAccrual { get { return m_foreverAccrual; } set { m_foreverAccrual = value; m_isHave_foreverAccrual = true; } }
		public bool has_growUpFullLevel { get { return m_isHave_growUpFullLevel; } }
		public int growUpFullLevel { get { return m_growUpFullLevel; } set { m_growUpFullLevel = value; m_isHave_growUpFullLevel = true; } }
	}
}
