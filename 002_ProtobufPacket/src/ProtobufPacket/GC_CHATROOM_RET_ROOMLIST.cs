/*
 * Converts a message made up only of seven repeated fields, three of them strings, between
 * protocol-buffer bytes and an object. Every Deserialize overload ends in Read, which first
 * replaces any null list with an empty one and then appends each incoming value to the list for
 * its field number. Serialize writes every element under its own key, one field after another in
 * field order. The lists are filled independently, and neither method requires or checks that they
 * have the same length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CHATROOM_RET_ROOMLIST_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CHATROOM_RET_ROOMLIST
	{
		/// <summary>
		/// Each list starts empty, but its public setter can replace it with null. Read and
		/// Serialize both allow for that.
		/// </summary>
		private List<int> m_roomId = new List<int>();
		private List<int> m_roomtype = new List<int>();
		private List<string> m_roomname = new List<string>();
		private List<int> m_roomviewernum = new List<int>();
		private List<int> m_roomCD = new List<int>();
		private List<string> m_hostname = new List<string>();
		private List<string> m_hostname2 = new List<string>();

		public static GC_CHATROOM_RET_ROOMLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CHATROOM_RET_ROOMLIST());
		}

		public static GC_CHATROOM_RET_ROOMLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CHATROOM_RET_ROOMLIST());
		}

		public static GC_CHATROOM_RET_ROOMLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CHATROOM_RET_ROOMLIST());
		}

		public static GC_CHATROOM_RET_ROOMLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CHATROOM_RET_ROOMLIST());
		}

		/// <summary>
		/// Values are appended to the lists already held by the instance passed in, so decoding
		/// twice into one instance concatenates both messages.
		/// </summary>
		public static GC_CHATROOM_RET_ROOMLIST Deserialize(byte[] buffer, GC_CHATROOM_RET_ROOMLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CHATROOM_RET_ROOMLIST Deserialize(Stream stream, GC_CHATROOM_RET_ROOMLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CHATROOM_RET_ROOMLIST DeserializeLengthDelimited(Stream stream, GC_CHATROOM_RET_ROOMLIST instance)
		{
			// The varint prefix gives the body size, and Read must end exactly at Position +
			// length.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CHATROOM_RET_ROOMLIST DeserializeLength(Stream stream, int length, GC_CHATROOM_RET_ROOMLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CHATROOM_RET_ROOMLIST Read(Stream stream, long limit, GC_CHATROOM_RET_ROOMLIST instance)
		{
			// This guards against lists set to null through the setters. Without it the first Add
			// for that field would throw.
			if (instance.roomId == null)
				instance.roomId = new List<int>();
			if (instance.roomtype == null)
				instance.roomtype = new List<int>();
			if (instance.roomname == null)
				instance.roomname = new List<string>();
			if (instance.roomviewernum == null)
				instance.roomviewernum = new List<int>();
			if (instance.roomCD == null)
				instance.roomCD = new List<int>();
			if (instance.hostname == null)
				instance.hostname = new List<string>();
			if (instance.hostname2 == null)
				instance.hostname2 = new List<string>();
			// A negative limit ends the loop only at end of stream. A positive one stops when
			// Position reaches it.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey is given the first byte plus the stream so it can read further key bytes
				// for large field numbers.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each field 1 key adds exactly one roomId. Three keys produce three
						// elements in arrival order.
						instance.roomId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.roomtype.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						// A string element is read as a varint byte count followed by that many
						// UTF-8 bytes.
						instance.roomname.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						instance.roomviewernum.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						instance.roomCD.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.hostname.Add(ProtocolParser.ReadString(stream));
						continue;
					case 7:
						instance.hostname2.Add(ProtocolParser.ReadString(stream));
						continue;
				}
				// Field numbers outside 1 to 7 are skipped by wire type, and nothing is recorded
				// for them.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that crossed the frame boundary leaves Position past the limit and is
			// rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CHATROOM_RET_ROOMLIST instance)
		{
			// An empty list writes nothing, so an entirely empty message serializes to zero bytes.
			if (instance.roomId != null)
			{
				foreach (int v in instance.roomId)
				{
					// Key 8 means field 1 with wire type 0. A roomId list of 4 and 7 becomes 08 04
					// 08 07, one key per element, with no packing.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.roomtype != null)
			{
				foreach (int v in instance.roomtype)
				{
					stream.WriteByte(16);
					// Key 16 means field 2, varint. Negative values widen to 64 bits and take ten
					// bytes each.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.roomname != null)
			{
				foreach (string v in instance.roomname)
				{
					// Key 26 means field 3 with wire type 2 (3 << 3 | 2). A null entry makes
					// Encoding.UTF8.GetBytes throw ArgumentNullException.
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.roomviewernum != null)
			{
				foreach (int v in instance.roomviewernum)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.roomCD != null)
			{
				foreach (int v in instance.roomCD)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.hostname != null)
			{
				foreach (string v in instance.hostname)
				{
					// Key 50 means field 6 with wire type 2 (6 << 3 | 2), a length-prefixed UTF-8
					// string.
					stream.WriteByte(50);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.hostname2 != null)
			{
				foreach (string v in instance.hostname2)
				{
					// Key 58 means field 7 with wire type 2 (7 << 3 | 2). Every key in this class
					// fits in one byte, so WriteByte is enough.
					stream.WriteByte(58);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
		}

		public static byte[] SerializeToBytes(GC_CHATROOM_RET_ROOMLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CHATROOM_RET_ROOMLIST instance)
		{
			// The whole body is built in memory first, because the varint length has to come
			// before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// These lists have no presence flags. Whether a field is written depends only on how many
		/// elements its list holds.
		/// </summary>
		public List<int> roomId { get { return m_roomId; } set { m_roomId = value; } }
		public List<int> roomtype { get { return m_roomtype; } set { m_roomtype = value; } }
		public List<string> roomname { get { return m_roomname; } set { m_roomname = value; } }
		public List<int> roomviewernum { get { return m_roomviewernum; } set { m_roomviewernum = value; } }
		public List<int> roomCD { get { return m_roomCD; } set { m_roomCD = value; } }
		public List<string> hostname { get { return m_hostname; } set { m_hostname = value; } }
		public List<string> hostname2 { get { return m_hostname2; } set { m_hostname2 = value; } }
	}
}
