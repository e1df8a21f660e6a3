/*
 * Holds ten lists, one for each of fields 1 to 10, and each list is a repeated protocol-buffer
 * field. Five lists carry a Present prefix and five a WaitPay prefix; each group has two 64-bit id
 * lists, two 32-bit int lists and a string list. Read appends each decoded element to the list for
 * its field number, so an instance passed in keeps any earlier contents. Serialize writes every
 * element with its own key: all of field 1 first, then field 2, and so on up to field 10. The
 * lists are filled independently, so their lengths agree only when the sender wrote matching
 * counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PRESENT_WAITPAY_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PRESENT_WAITPAY_SYNC
	{
		/// <summary>
		/// The lists start empty rather than null, but the setters accept null, and both Read and
		/// Serialize handle that.
		/// </summary>
		private List<ulong> m_PresentGuid = new List<ulong>();
		private List<int> m_PresentGoodsId = new List<int>();
		private List<int> m_PresentGoodsCount = new List<int>();
		private List<ulong> m_PresentFriendGuid = new List<ulong>();
		private List<string> m_PresentFriendName = new List<string>();
		private List<ulong> m_WaitPayGuid = new List<ulong>();
		private List<int> m_WaitPayGoodsId = new List<int>();
		private List<int> m_WaitPayGoodsCount = new List<int>();
		private List<ulong> m_WaitPayFriendGuid = new List<ulong>();
		private List<string> m_WaitPayFriendName = new List<string>();

		public static GC_PRESENT_WAITPAY_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PRESENT_WAITPAY_SYNC());
		}

		public static GC_PRESENT_WAITPAY_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PRESENT_WAITPAY_SYNC());
		}

		public static GC_PRESENT_WAITPAY_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PRESENT_WAITPAY_SYNC());
		}

		public static GC_PRESENT_WAITPAY_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PRESENT_WAITPAY_SYNC());
		}

		public static GC_PRESENT_WAITPAY_SYNC Deserialize(byte[] buffer, GC_PRESENT_WAITPAY_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PRESENT_WAITPAY_SYNC Deserialize(Stream stream, GC_PRESENT_WAITPAY_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PRESENT_WAITPAY_SYNC DeserializeLengthDelimited(Stream stream, GC_PRESENT_WAITPAY_SYNC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PRESENT_WAITPAY_SYNC DeserializeLength(Stream stream, int length, GC_PRESENT_WAITPAY_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PRESENT_WAITPAY_SYNC Read(Stream stream, long limit, GC_PRESENT_WAITPAY_SYNC instance)
		{
			// A caller may have set a list to null through its setter. Read replaces such lists
			// with empty ones so the Add calls below cannot fail on null.
			if (instance.PresentGuid == null)
				instance.PresentGuid = new List<ulong>();
			if (instance.PresentGoodsId == null)
				instance.PresentGoodsId = new List<int>();
			if (instance.PresentGoodsCount == null)
				instance.PresentGoodsCount = new List<int>();
			if (instance.PresentFriendGuid == null)
				instance.PresentFriendGuid = new List<ulong>();
			if (instance.PresentFriendName == null)
				instance.PresentFriendName = new List<string>();
			if (instance.WaitPayGuid == null)
				instance.WaitPayGuid = new List<ulong>();
			if (instance.WaitPayGoodsId == null)
				instance.WaitPayGoodsId = new List<int>();
			if (instance.WaitPayGoodsCount == null)
				instance.WaitPayGoodsCount = new List<int>();
			if (instance.WaitPayFriendGuid == null)
				instance.WaitPayFriendGuid = new List<ulong>();
			if (instance.WaitPayFriendName == null)
				instance.WaitPayFriendName = new List<string>();
			// Stops at the end of the stream when limit is negative; with a limit, running out of
			// data before reaching it throws.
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
						// Field number 0 is not valid protobuf, so reaching it means the bytes are
						// misaligned or corrupt.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Repeated fields append: a field seen three times adds three elements in
						// arrival order, and the list is not cleared first.
						instance.PresentGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Each value is a separate varint. The cast keeps its low 32 bits, so a
						// negative int written as ten bytes reads back as the same int.
						instance.PresentGoodsId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.PresentGoodsCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.PresentFriendGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						// Field 5 is length-delimited: ReadString reads the length, then decodes
						// that many bytes as a string.
						instance.PresentFriendName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 6:
						instance.WaitPayGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.WaitPayGoodsId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.WaitPayGoodsCount.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 9:
						instance.WaitPayFriendGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.WaitPayFriendName.Add(ProtocolParser.ReadString(stream));
						continue;
				}
				// Field numbers above 10, and any other unmatched ones, are skipped by their wire
				// type.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last element ran across the limit, Position ends past it and the read is
			// rejected.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PRESENT_WAITPAY_SYNC instance)
		{
			// A null list writes nothing for its field, and so does an empty list; after a round
			// trip, both come back as empty lists.
			if (instance.PresentGuid != null)
			{
				foreach (ulong v in instance.PresentGuid)
				{
					// Every element gets its own key byte 8 (field 1, varint), so three ids cost
					// three keys rather than one packed block.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.PresentGoodsId != null)
			{
				foreach (int v in instance.PresentGoodsId)
				{
					stream.WriteByte(16);
					// (ulong)v widens negative values to 64 bits; for example, -2 becomes
					// 0xFFFFFFFFFFFFFFFE, which takes ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.PresentGoodsCount != null)
			{
				foreach (int v in instance.PresentGoodsCount)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.PresentFriendGuid != null)
			{
				foreach (ulong v in instance.PresentFriendGuid)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.PresentFriendName != null)
			{
				foreach (string v in instance.PresentFriendName)
				{
					// Key 42 is field 5 with wire type 2. Each string is UTF-8 encoded and
					// length-prefixed, and a null element makes Encoding.UTF8.GetBytes throw
					// ArgumentNullException.
					stream.WriteByte(42);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.WaitPayGuid != null)
			{
				foreach (ulong v in instance.WaitPayGuid)
				{
					// Keys 48, 56, 64 and 72 are fields 6 to 9 as varints (field << 3).
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.WaitPayGoodsId != null)
			{
				foreach (int v in instance.WaitPayGoodsId)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WaitPayGoodsCount != null)
			{
				foreach (int v in instance.WaitPayGoodsCount)
				{
					stream.WriteByte(64);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.WaitPayFriendGuid != null)
			{
				foreach (ulong v in instance.WaitPayFriendGuid)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.WaitPayFriendName != null)
			{
				foreach (string v in instance.WaitPayFriendName)
				{
					stream.WriteByte(82);
					// 82 is 10 << 3 | 2, the length-delimited key for field 10.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
		}

		public static byte[] SerializeToBytes(GC_PRESENT_WAITPAY_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PRESENT_WAITPAY_SYNC instance)
		{
			// The message is serialized to a buffer first so that the varint length prefix can
			// come before the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<ulong> PresentGuid { get { return m_PresentGuid; } set { m_PresentGuid = value; } }
		public List<int> PresentGoodsId { get { return m_PresentGoodsId; } set { m_PresentGoodsId = value; } }
		public List<int> PresentGoodsCount { get { return m_PresentGoodsCount; } set { m_PresentGoodsCount = value; } }
		public List<ulong> PresentFriendGuid { get { return m_PresentFriendGuid; } set { m_PresentFriendGuid = value; } }
		public List<string> PresentFriendName { get { return m_PresentFriendName; } set { m_PresentFriendName = value; } }
		public List<ulong> WaitPayGuid { get { return m_WaitPayGuid; } set { m_WaitPayGuid = value; } }
		public List<int> WaitPayGoodsId { get { return m_WaitPayGoodsId; } set { m_WaitPayGoodsId = value; } }
		public List<int> WaitPayGoodsCount { get { return m_WaitPayGoodsCount; } set { m_WaitPayGoodsCount = value; } }
		public List<ulong> WaitPayFriendGuid { get { return m_WaitPayFriendGuid; } set { m_WaitPayFriendGuid = value; } }
		public List<string> WaitPayFriendName { get { return m_WaitPayFriendName; } set { m_WaitPayFriendName = value; } }
	}
}
