/*
 * Encodes and decodes a flat message of nine optional scalar fields: two bools (fields 1 and 2)
 * and seven ints (fields 3 to 9). Each field has a value and a has_ flag. The setters raise the
 * flag, Read assigns through them, and Serialize writes a field only when its flag is set, in
 * field-number order. A field absent from the input keeps its default value and a false flag on a
 * new instance, so callers can tell a 0 or false that was sent from one that was not.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by ItemCompensateData, ItemCompensateWindow.
	/// </summary>
	[Serializable]
	public class GC_ITEMCOMPENSATE_SYNCINFO
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value field below it; only the matching setter sets
		/// it, and nothing clears it.
		/// </summary>
		private bool m_isHave_bGetItem1;
		private bool m_bGetItem1;
		private bool m_isHave_bGetItem2;
		private bool m_bGetItem2;
		private bool m_isHave_totalDay;
		private int m_totalDay;
		private bool m_isHave_itemFree1;
		private int m_itemFree1;
		private bool m_isHave_itemPay1;
		private int m_itemPay1;
		private bool m_isHave_itemFree2;
		private int m_itemFree2;
		private bool m_isHave_itemPay2;
		private int m_itemPay2;
		private bool m_isHave_itemCost1;
		private int m_itemCost1;
		private bool m_isHave_itemCost2;
		private int m_itemCost2;

		public static GC_ITEMCOMPENSATE_SYNCINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ITEMCOMPENSATE_SYNCINFO());
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ITEMCOMPENSATE_SYNCINFO());
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ITEMCOMPENSATE_SYNCINFO());
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ITEMCOMPENSATE_SYNCINFO());
		}

		/// <summary>
		/// Reading into an existing instance overwrites only the fields present in the input; the
		/// rest keep their earlier values and flags.
		/// </summary>
		public static GC_ITEMCOMPENSATE_SYNCINFO Deserialize(byte[] buffer, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO Deserialize(Stream stream, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO DeserializeLengthDelimited(Stream stream, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			// A prefix of 300 takes two varint bytes, so from position 0 the limit is 2 + 300 =
			// 302.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ITEMCOMPENSATE_SYNCINFO DeserializeLength(Stream stream, int length, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ITEMCOMPENSATE_SYNCINFO Read(Stream stream, long limit, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			// There are no lists to prepare, because every field is a scalar that is overwritten
			// on each occurrence, so a repeated key keeps its last value.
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
						// ReadBool reads a varint, and the value is stored through its setter, so
						// has_bGetItem1 becomes true even when the value is false.
						instance.bGetItem1 = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.bGetItem2 = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						// Each int field decodes a 64-bit varint and keeps the low 32 bits, so a
						// value written from -1 reads back as -1.
						instance.totalDay = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.itemFree1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.itemPay1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.itemFree2 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.itemPay2 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.itemCost1 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.itemCost2 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields numbered 10 and above, and any other unknown numbers, are skipped by wire
				// type and leave the instance unchanged.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position is compared with the limit only when one was given; with -1 the read simply
			// ends at the end of the stream.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			// Every field here is a varint, so each key is (field << 3) | 0: 8, 16, 24 and so on
			// up to 72 for field 9.
			if (instance.has_bGetItem1)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.bGetItem1);
			}
			if (instance.has_bGetItem2)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.bGetItem2);
			}
			if (instance.has_totalDay)
			{
				stream.WriteByte(24);
				// The ulong cast sign-extends, so a negative value takes ten bytes on the wire
				// while a value such as 7 takes one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.totalDay);
			}
			if (instance.has_itemFree1)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemFree1);
			}
			if (instance.has_itemPay1)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemPay1);
			}
			if (instance.has_itemFree2)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemFree2);
			}
			if (instance.has_itemPay2)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemPay2);
			}
			if (instance.has_itemCost1)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemCost1);
			}
			if (instance.has_itemCost2)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.itemCost2);
			}
		}

		public static byte[] SerializeToBytes(GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ITEMCOMPENSATE_SYNCINFO instance)
		{
			// Serializing to a buffer first yields the body length needed for the varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The has_ getters are read-only; the paired setters are the only code that writes the
		/// flags, and Read relies on them to record which fields arrived.
		/// </summary>
		public bool has_bGetItem1 { get { return m_isHave_bGetItem1; } }
		public bool bGetItem1 { get { return m_bGetItem1; } set { m_bGetItem1 = value; m_isHave_bGetItem1 = true; } }
		public bool has_bGetItem2 { get { return m_isHave_bGetItem2; } }
		public bool bGetItem2 { get { return m_bGetItem2; } set { m_bGetItem2 = value; m_isHave_bGetItem2 = true; } }
		public bool has_totalDay { get { return m_isHave_totalDay; } }
		public int totalDay { get { return m_totalDay; } set { m_totalDay = value; m_isHave_totalDay = true; } }
		public bool has_itemFree1 { get { return m_isHave_itemFree1; } }
		public int itemFree1 { get { return m_itemFree1; } set { m_itemFree1 = value; m_isHave_itemFree1 = true; } }
		public bool has_itemPay1 { get { return m_isHave_itemPay1; } }
		public int itemPay1 { get { return m_itemPay1; } set { m_itemPay1 = value; m_isHave_itemPay1 = true; } }
		public bool has_itemFree2 { get { return m_isHave_itemFree2; } }
		public int itemFree2 { get { return m_itemFree2; } set { m_itemFree2 = value; m_isHave_itemFree2 = true; } }
		public bool has_itemPay2 { get { return m_isHave_itemPay2; } }
		public int itemPay2 { get { return m_itemPay2; } set { m_itemPay2 = value; m_isHave_itemPay2 = true; } }
		public bool has_itemCost1 { get { return m_isHave_itemCost1; } }
		public int itemCost1 { get { return m_itemCost1; } set { m_itemCost1 = value; m_isHave_itemCost1 = true; } }
		public bool has_itemCost2 { get { return m_isHave_itemCost2; } }
		public int itemCost2 { get { return m_itemCost2; } set { m_itemCost2 = value; m_isHave_itemCost2 = true; } }
	}
}
