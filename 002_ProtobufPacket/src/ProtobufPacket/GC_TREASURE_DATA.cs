/*
 * Converts a server message between objects and protobuf wire bytes. It carries one optional int,
 * type, and 13 repeated fields: guid holds ulong values and the other 12 hold int values. Read
 * appends one element per occurrence of fields 2 to 14 and overwrites type on field 1. Serialize
 * writes type first and then each list in field-number order, giving every element its own key
 * byte. Nothing here checks that the lists have equal lengths or relates their elements to one
 * another by position.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_TREASURE_DATA_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_TREASURE_DATA
	{
		/// <summary>
		/// Set by the type setter. Serialize writes field 1 only when this is true, so an assigned
		/// 0 is still sent.
		/// </summary>
		private bool m_isHave_type;
		private int m_type;
		/// <summary>
		/// Field 2, kept as full 64-bit values with no cast on read.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		/// <summary>
		/// The int lists, fields 3 to 14, follow in declaration order: itemId is 3 and myTimes is
		/// 14. Each starts empty.
		/// </summary>
		private List<int> m_itemId = new List<int>();
		private List<int> m_itemCount = new List<int>();
		private List<int> m_moneyType = new List<int>();
		private List<int> m_moneyCount = new List<int>();
		private List<int> m_turn = new List<int>();
		private List<int> m_date = new List<int>();
		private List<int> m_curTimes = new List<int>();
		private List<int> m_totalTimes = new List<int>();
		private List<int> m_remainTimes = new List<int>();
		private List<int> m_status = new List<int>();
		private List<int> m_tag = new List<int>();
		private List<int> m_myTimes = new List<int>();
		public static GC_TREASURE_DATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_TREASURE_DATA());
		}

		public static GC_TREASURE_DATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_TREASURE_DATA());
		}

		public static GC_TREASURE_DATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_TREASURE_DATA());
		}

		public static GC_TREASURE_DATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_TREASURE_DATA());
		}

		public static GC_TREASURE_DATA Deserialize(byte[] buffer, GC_TREASURE_DATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_TREASURE_DATA Deserialize(Stream stream, GC_TREASURE_DATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_TREASURE_DATA DeserializeLengthDelimited(Stream stream, GC_TREASURE_DATA instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix gives the body length. If it reads 30 at offset 0 and took one byte, Read
			// stops at position 31.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_TREASURE_DATA DeserializeLength(Stream stream, int length, GC_TREASURE_DATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_TREASURE_DATA Read(Stream stream, long limit, GC_TREASURE_DATA instance)
		{
			// Any list may have been set to null through its setter. Each is replaced with an
			// empty list before the loop so that Add never meets null. Lists that already hold
			// items are kept, and new elements go after them.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.itemId == null)
				instance.itemId = new List<int>();
			if (instance.itemCount == null)
				instance.itemCount = new List<int>();
			if (instance.moneyType == null)
				instance.moneyType = new List<int>();
			if (instance.moneyCount == null)
				instance.moneyCount = new List<int>();
			if (instance.turn == null)
				instance.turn = new List<int>();
			if (instance.date == null)
				instance.date = new List<int>();
			if (instance.curTimes == null)
				instance.curTimes = new List<int>();
			if (instance.totalTimes == null)
				instance.totalTimes = new List<int>();
			if (instance.remainTimes == null)
				instance.remainTimes = new List<int>();
			if (instance.status == null)
				instance.status = new List<int>();
			if (instance.tag == null)
				instance.tag = new List<int>();
			if (instance.myTimes == null)
				instance.myTimes = new List<int>();
			// With limit -1 the loop ends only at end of stream. Otherwise it ends on reaching the
			// limit.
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
						// type is scalar, so a repeated field 1 keeps only the last value.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Each occurrence of field 2 is one varint appended as a single element. A
						// stream with guid keys for 5 and then 9 gives the list [5, 9].
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						// Fields 3 to 14 each append the low 32 bits of one varint, in arrival
						// order, so the order of elements within a list follows the stream.
						instance.itemId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.itemCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.moneyType.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.moneyCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.turn.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.date.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.curTimes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.totalTimes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.remainTimes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.status.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.tag.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.myTimes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers above 14 are skipped by wire type without disturbing the lists
				// already filled.
				ProtocolParser.SkipKey(stream, key);
			}
			// Throws when the last field's bytes extended beyond the length-delimited end.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_TREASURE_DATA instance)
		{
			// Key 8 is field 1 with wire type 0.
			if (instance.has_type)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			// A null list is skipped, and so is an empty one, since the loop writes nothing.
			// Neither leaves any trace in the output.
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					// 16 is field 2. The remaining lists use field number times 8: 24 for itemId
					// through 112 for myTimes.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.itemId != null)
			{
				foreach (int v in instance.itemId)
				{
					stream.WriteByte(24);
					// Negative ints are sign-extended to 64 bits by this cast and cut back to 32
					// bits on read, so they round-trip.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.itemCount != null)
			{
				foreach (int v in instance.itemCount)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.moneyType != null)
			{
				foreach (int v in instance.moneyType)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.moneyCount != null)
			{
				foreach (int v in instance.moneyCount)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.turn != null)
			{
				foreach (int v in instance.turn)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.date != null)
			{
				foreach (int v in instance.date)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.curTimes != null)
			{
				foreach (int v in instance.curTimes)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.totalTimes != null)
			{
				foreach (int v in instance.totalTimes)
				{
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.remainTimes != null)
			{
				foreach (int v in instance.remainTimes)
				{
					stream.WriteByte(88);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.status != null)
			{
				foreach (int v in instance.status)
				{
					stream.WriteByte(96);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.tag != null)
			{
				foreach (int v in instance.tag)
				{
					stream.WriteByte(104);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.myTimes != null)
			{
				foreach (int v in instance.myTimes)
				{
					stream.WriteByte(112);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_TREASURE_DATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_TREASURE_DATA instance)
		{
			// The whole body is built in memory first so its byte count can be written ahead of
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		/// <summary>
		/// Only type has a presence flag. The lists signal absence by being empty.
		/// </summary>
		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		/// <summary>
		/// The list setters accept null. Serialize then writes nothing for that field, and Read
		/// replaces it with an empty list.
		/// </summary>
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<int> itemId { get { return m_itemId; } set { m_itemId = value; } }
		public List<int> itemCount { get { return m_itemCount; } set { m_itemCount = value; } }
		public List<int> moneyType { get { return m_moneyType; } set { m_moneyType = value; } }
		public List<int> moneyCount { get { return m_moneyCount; } set { m_moneyCount = value; } }
		public List<int> turn { get { return m_turn; } set { m_turn = value; } }
		public List<int> date { get { return m_date; } set { m_date = value; } }
		public List<int> curTimes { get { return m_curTimes; } set { m_curTimes = value; } }
		public List<int> totalTimes { get { return m_totalTimes; } set { m_totalTimes = value; } }
		public List<int> remainTimes { get { return m_remainTimes; } set { m_remainTimes = value; } }
		public List<int> status { get { return m_status; } set { m_status = value; } }
		public List<int> tag { get { return m_tag; } set { m_tag = value; } }
		public List<int> myTimes { get { return m_myTimes; } set { m_myTimes = value; } }
	}
}
