/*
 * Carries five repeated lists (four of ints, one of strings) plus two optional ints, and converts
 * them to and from the protocol buffer wire format. Every Deserialize overload reaches Read, which
 * appends list elements and overwrites single values as their keys arrive. Read stops at the
 * stream's end or at a given byte limit. Serialize writes the lists first, each element under its
 * own key, then the two flag-gated ints; the byte-array and length-prefixed writers wrap it.
 * Nothing in this code ties the list lengths to one another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_TITLEINFO_Handler.ReceivePacket. Fields as used by
	/// GameTitle.
	/// </summary>
	[Serializable]
	public class GC_SYNC_TITLEINFO
	{
		/// <summary>
		/// The lists have no presence flags; an empty list stands for absence. The setters accept
		/// null, which Read replaces and Serialize skips.
		/// </summary>
		private List<int> m_SystemTitleId = new List<int>();
		private List<int> m_SystemCreateTime = new List<int>();
		private List<int> m_UserDefTitleId = new List<int>();
		private List<int> m_UserDefCreateTime = new List<int>();
		private List<string> m_UserDefContent = new List<string>();
		/// <summary>
		/// Raised only by the IsLockCurrent setter, so a value of 0 that was explicitly set is
		/// still serialized.
		/// </summary>
		private bool m_isHave_IsLockCurrent;
		private int m_IsLockCurrent;
		private bool m_isHave_CurTitleId;
		private int m_CurTitleId;

		public static GC_SYNC_TITLEINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_TITLEINFO());
		}

		public static GC_SYNC_TITLEINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_TITLEINFO());
		}

		public static GC_SYNC_TITLEINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_TITLEINFO());
		}

		public static GC_SYNC_TITLEINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_TITLEINFO());
		}

		public static GC_SYNC_TITLEINFO Deserialize(byte[] buffer, GC_SYNC_TITLEINFO instance)
		{
			// The whole buffer is one message, read to its end. An empty array gives empty lists
			// and both flags false.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_TITLEINFO Deserialize(Stream stream, GC_SYNC_TITLEINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_TITLEINFO DeserializeLengthDelimited(Stream stream, GC_SYNC_TITLEINFO instance)
		{
			// The varint prefix gives the body length, and the limit is measured from just past
			// the prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_TITLEINFO DeserializeLength(Stream stream, int length, GC_SYNC_TITLEINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_TITLEINFO Read(Stream stream, long limit, GC_SYNC_TITLEINFO instance)
		{
			// Every list is made non-null before reading, since any of them may have been set to
			// null through its setter and the cases below call Add directly.
			if (instance.SystemTitleId == null)
				instance.SystemTitleId = new List<int>();
			if (instance.SystemCreateTime == null)
				instance.SystemCreateTime = new List<int>();
			if (instance.UserDefTitleId == null)
				instance.UserDefTitleId = new List<int>();
			if (instance.UserDefCreateTime == null)
				instance.UserDefCreateTime = new List<int>();
			if (instance.UserDefContent == null)
				instance.UserDefContent = new List<string>();
			// A negative limit means read until ReadByte reports the end. Otherwise reading stops
			// once Position reaches the limit.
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
						// Existing elements are kept, so decoding into a reused instance appends
						// to whatever each list already holds.
						instance.SystemTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.SystemCreateTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.UserDefTitleId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 4:
						instance.UserDefCreateTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 5:
						// ReadString reads a varint length and then that many UTF-8 bytes; the key
						// for this field carries wire type 2.
						instance.UserDefContent.Add(ProtocolParser.ReadString(stream));
						continue;
					case 6:
						// Fields 6 and 7 are single values: a second occurrence replaces the
						// first, and the setter raises the presence flag.
						instance.IsLockCurrent = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.CurTitleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only field numbers without a case land here, so unknown fields are skipped
				// rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that runs beyond the limit leaves Position past it, and this check turns
			// that into an exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_TITLEINFO instance)
		{
			if (instance.SystemTitleId != null)
			{
				foreach (int v in instance.SystemTitleId)
				{
					// Each element gets its own key byte 8 (field 1, varint). For example, [3, 9]
					// is written as 8, 3, 8, 9.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.SystemCreateTime != null)
			{
				foreach (int v in instance.SystemCreateTime)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.UserDefTitleId != null)
			{
				foreach (int v in instance.UserDefTitleId)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.UserDefCreateTime != null)
			{
				foreach (int v in instance.UserDefCreateTime)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.UserDefContent != null)
			{
				foreach (string v in instance.UserDefContent)
				{
					// 42 is field 5 with wire type 2. Each string goes out as its UTF-8 bytes
					// behind a varint length, so "ab" becomes 42, 2, 97, 98. A null element makes
					// Encoding.UTF8.GetBytes throw.
					stream.WriteByte(42);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			// These two are written only after their setters have run, so a CurTitleId set to 0 is
			// still emitted as 56, 0.
			if (instance.has_IsLockCurrent)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.IsLockCurrent);
			}
			if (instance.has_CurTitleId)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurTitleId);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_TITLEINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_TITLEINFO instance)
		{
			// The message is serialized to a buffer first, so its length can be written as a
			// varint ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> SystemTitleId { get { return m_SystemTitleId; } set { m_SystemTitleId = value; } }
		public List<int> SystemCreateTime { get { return m_SystemCreateTime; } set { m_SystemCreateTime = value; } }
		public List<int> UserDefTitleId { get { return m_UserDefTitleId; } set { m_UserDefTitleId = value; } }
		public List<int> UserDefCreateTime { get { return m_UserDefCreateTime; } set { m_UserDefCreateTime = value; } }
		public List<string> UserDefContent { get { return m_UserDefContent; } set { m_UserDefContent = value; } }
		public bool has_IsLockCurrent { get { return m_isHave_IsLockCurrent; } }
		public int IsLockCurrent { get { return m_IsLockCurrent; } set { m_IsLockCurrent = value; m_isHave_IsLockCurrent = true; } }
		public bool has_CurTitleId { get { return m_isHave_CurTitleId; } }
		public int CurTitleId { get { return m_CurTitleId; } set { m_CurTitleId = value; m_isHave_CurTitleId = true; } }
	}
}
