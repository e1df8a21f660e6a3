/*
 * Carries ten parallel-looking repeated varint lists, nine of int and RemainTime of long, as
 * protobuf fields 1 to 10 in declaration order. Each Deserialize overload ends in Read, which
 * makes sure every list exists and then appends each incoming value to the list for its field
 * number. Serialize writes the lists one after another by field number, one key per element.
 * SerializeLengthDelimited writes the size of that body ahead of it. No member checks that the
 * lists have equal lengths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_RECHARGESCORESHOP_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_RECHARGESCORESHOP_SYNC
	{
		/// <summary>
		/// Each list starts empty and can be replaced, even with null, through its public setter.
		/// </summary>
		private List<int> m_ItemId = new List<int>();
		private List<int> m_GoodsIndex = new List<int>();
		private List<int> m_Stack = new List<int>();
		private List<int> m_Price = new List<int>();
		private List<int> m_Discount = new List<int>();
		private List<int> m_PlayerRemain = new List<int>();
		private List<int> m_ServerRemain = new List<int>();
		private List<int> m_ShowSort = new List<int>();
		/// <summary>
		/// The only 64-bit list. Its values keep all 64 bits read from the wire.
		/// </summary>
		private List<long> m_RemainTime = new List<long>();
		private List<int> m_ShowPic = new List<int>();

		public static GC_RECHARGESCORESHOP_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RECHARGESCORESHOP_SYNC());
		}

		public static GC_RECHARGESCORESHOP_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RECHARGESCORESHOP_SYNC());
		}

		public static GC_RECHARGESCORESHOP_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_RECHARGESCORESHOP_SYNC());
		}

		public static GC_RECHARGESCORESHOP_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RECHARGESCORESHOP_SYNC());
		}

		public static GC_RECHARGESCORESHOP_SYNC Deserialize(byte[] buffer, GC_RECHARGESCORESHOP_SYNC instance)
		{
			// The array is read to its end with no limit. Any bytes after the message would be
			// parsed as more fields.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RECHARGESCORESHOP_SYNC Deserialize(Stream stream, GC_RECHARGESCORESHOP_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RECHARGESCORESHOP_SYNC DeserializeLengthDelimited(Stream stream, GC_RECHARGESCORESHOP_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The limit is absolute: a prefix of 30 read when the stream is then at 5 means Read
			// must finish at 35.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RECHARGESCORESHOP_SYNC DeserializeLength(Stream stream, int length, GC_RECHARGESCORESHOP_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RECHARGESCORESHOP_SYNC Read(Stream stream, long limit, GC_RECHARGESCORESHOP_SYNC instance)
		{
			// All ten lists are made non-null up front so every case below can append without
			// checks. Existing entries are kept, so a reused instance accumulates items.
			if (instance.ItemId == null)
				instance.ItemId = new List<int>();
			if (instance.GoodsIndex == null)
				instance.GoodsIndex = new List<int>();
			if (instance.Stack == null)
				instance.Stack = new List<int>();
			if (instance.Price == null)
				instance.Price = new List<int>();
			if (instance.Discount == null)
				instance.Discount = new List<int>();
			if (instance.PlayerRemain == null)
				instance.PlayerRemain = new List<int>();
			if (instance.ServerRemain == null)
				instance.ServerRemain = new List<int>();
			if (instance.ShowSort == null)
				instance.ShowSort = new List<int>();
			if (instance.RemainTime == null)
				instance.RemainTime = new List<long>();
			if (instance.ShowPic == null)
				instance.ShowPic = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey takes the first byte plus any continuation bytes. All of fields 1 to 10
				// fit in one byte with varint wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Every int case truncates the 64-bit varint to 32 bits, so 4294967301
						// (2^32 + 5) would land as 5.
						instance.ItemId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.GoodsIndex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.Stack.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.Price.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.Discount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.PlayerRemain.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.ServerRemain.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.ShowSort.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						// Casting to long keeps all 64 bits: 4294967301 is stored as 4294967301,
						// and a negative long written by Serialize comes back unchanged.
						instance.RemainTime.Add((long)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.ShowPic.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Field numbers above 10 are skipped according to their wire type, leaving the
				// lists untouched.
				ProtocolParser.SkipKey(stream, key);
			}
			// Finishing beyond limit means a value spilled past the declared block length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RECHARGESCORESHOP_SYNC instance)
		{
			// Lists go out in field-number order, each one in full before the next. Within one
			// list the element order is kept, so indices match after a round trip.
			if (instance.ItemId != null)
			{
				foreach (int v in instance.ItemId)
				{
					// 8 is (1 << 3) | 0. Each later list adds 8 to the key: 16, 24 and so on up to
					// 80 for field 10.
					stream.WriteByte(8);
					// A negative int becomes a 64-bit two's complement varint, so -1 takes ten
					// bytes and reads back as -1 after the int cast.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.GoodsIndex != null)
			{
				foreach (int v in instance.GoodsIndex)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Stack != null)
			{
				foreach (int v in instance.Stack)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Price != null)
			{
				foreach (int v in instance.Price)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Discount != null)
			{
				foreach (int v in instance.Discount)
				{
					// 40 is (5 << 3) | 0, field 5 as a varint.
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.PlayerRemain != null)
			{
				foreach (int v in instance.PlayerRemain)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ServerRemain != null)
			{
				foreach (int v in instance.ServerRemain)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ShowSort != null)
			{
				foreach (int v in instance.ShowSort)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.RemainTime != null)
			{
				foreach (long v in instance.RemainTime)
				{
					// 72 is (9 << 3) | 0. The long is reinterpreted as ulong, so its full 64-bit
					// pattern is written.
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.ShowPic != null)
			{
				foreach (int v in instance.ShowPic)
				{
					// 80 is (10 << 3) | 0. Field numbers up to 15 still fit in a one-byte key.
					stream.WriteByte(80);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_RECHARGESCORESHOP_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RECHARGESCORESHOP_SYNC instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The varint length comes first, so a reader can stop exactly at the end of this
			// message.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The setters store the given reference directly. Assigning null is allowed, and Serialize
		/// then writes nothing for that field.
		/// </summary>
		public List<int> ItemId { get { return m_ItemId; } set { m_ItemId = value; } }
		public List<int> GoodsIndex { get { return m_GoodsIndex; } set { m_GoodsIndex = value; } }
		public List<int> Stack { get { return m_Stack; } set { m_Stack = value; } }
		public List<int> Price { get { return m_Price; } set { m_Price = value; } }
		public List<int> Discount { get { return m_Discount; } set { m_Discount = value; } }
		public List<int> PlayerRemain { get { return m_PlayerRemain; } set { m_PlayerRemain = value; } }
		public List<int> ServerRemain { get { return m_ServerRemain; } set { m_ServerRemain = value; } }
		public List<int> ShowSort { get { return m_ShowSort; } set { m_ShowSort = value; } }
		public List<long> RemainTime { get { return m_RemainTime; } set { m_RemainTime = value; } }
		public List<int> ShowPic { get { return m_ShowPic; } set { m_ShowPic = value; } }
	}
}
