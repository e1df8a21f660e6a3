/*
 * Reads and writes a protobuf message made of five optional integers followed by four repeated
 * fields. The repeated fields are kept as lists of ints, strings and 64-bit ids. All Deserialize
 * overloads end in Read: scalar keys overwrite a property and raise its presence flag, repeated
 * keys append one list element, and other keys are skipped. Serialize writes flagged scalars, then
 * every element of each non-null list, one key per element, in field-number order. Lists are never
 * cleared on read, so reusing an instance accumulates entries from each message read into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPVPFINAL_MEMINFOINCOPYSCENE_Handler.ReceivePacket. Fields as
	/// used by BigWorldPvPCopyMemInfoLogic.
	/// </summary>
	[Serializable]
	public class GC_BWPVPFINAL_MEMINFOINCOPYSCENE
	{
		/// <summary>
		/// Presence flags for the five scalars, raised by the setters and never lowered.
		/// </summary>
		private bool m_isHave_type;
		private int m_type;
		private bool m_isHave_readTime;
		private int m_readTime;
		private bool m_isHave_waitTime;
		private int m_waitTime;
		private bool m_isHave_selfNum;
		private int m_selfNum;
		private bool m_isHave_enemyNum;
		private int m_enemyNum;
		/// <summary>
		/// The lists start empty but their setters accept null. Read and Serialize both guard
		/// against null lists.
		/// </summary>
		private List<int> m_MemPro = new List<int>();
		private List<int> m_MemLev = new List<int>();
		private List<string> m_MemName = new List<string>();
		private List<ulong> m_MemSwordGuid = new List<ulong>();

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPVPFINAL_MEMINFOINCOPYSCENE());
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPVPFINAL_MEMINFOINCOPYSCENE());
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BWPVPFINAL_MEMINFOINCOPYSCENE());
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPVPFINAL_MEMINFOINCOPYSCENE());
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE Deserialize(byte[] buffer, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE Deserialize(Stream stream, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE DeserializeLengthDelimited(Stream stream, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPVPFINAL_MEMINFOINCOPYSCENE DeserializeLength(Stream stream, int length, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPVPFINAL_MEMINFOINCOPYSCENE Read(Stream stream, long limit, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			// A null list is replaced before reading so Add cannot fail. Existing lists are kept,
			// and new elements are appended after any earlier ones.
			if (instance.MemPro == null)
				instance.MemPro = new List<int>();
			if (instance.MemLev == null)
				instance.MemLev = new List<int>();
			if (instance.MemName == null)
				instance.MemName = new List<string>();
			if (instance.MemSwordGuid == null)
				instance.MemSwordGuid = new List<ulong>();
			// With a negative limit the loop ends on end of stream. With a non-negative limit it
			// ends at that position, and the check after the loop catches an overshoot.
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
						// Scalar fields take the last value seen if a key repeats, truncating the
						// 64-bit varint to int.
						instance.type = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.readTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.waitTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.selfNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.enemyNum = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						// Each occurrence of field 6 appends one element, so list order is the
						// order the keys appear in the stream.
						instance.MemPro.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 7:
						instance.MemLev.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.MemName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 9:
						// Ids stay as full 64-bit unsigned values with no cast.
						instance.MemSwordGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Any field number above 9 is skipped by wire type rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that straddles the limit leaves Position past it; this check raises an
			// exception instead of returning a partial result.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			if (instance.has_type)
			{
				// Scalar key bytes 8 to 40 are fields 1 to 5 with wire type 0, field number times
				// 8.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.type);
			}
			if (instance.has_readTime)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.readTime);
			}
			if (instance.has_waitTime)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.waitTime);
			}
			if (instance.has_selfNum)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.selfNum);
			}
			if (instance.has_enemyNum)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.enemyNum);
			}
			if (instance.MemPro != null)
			{
				// Repeated values are written unpacked, each with its own key, so MemPro [3, 5]
				// becomes 48, 3, 48, 5, and an empty list writes nothing.
				foreach (int v in instance.MemPro)
				{
					stream.WriteByte(48);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.MemLev != null)
			{
				foreach (int v in instance.MemLev)
				{
					stream.WriteByte(56);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.MemName != null)
			{
				foreach (string v in instance.MemName)
				{
					// Key byte 66 is field 8 times 8 plus wire type 2, followed by each name's
					// UTF-8 length and bytes.
					stream.WriteByte(66);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.MemSwordGuid != null)
			{
				foreach (ulong v in instance.MemSwordGuid)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPVPFINAL_MEMINFOINCOPYSCENE instance)
		{
			// The length prefix must come before the body, so the body is rendered to an array
			// first and its Length written as a varint.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_type { get { return m_isHave_type; } }
		public int type { get { return m_type; } set { m_type = value; m_isHave_type = true; } }
		public bool has_readTime { get { return m_isHave_readTime; } }
		public int readTime { get { return m_readTime; } set { m_readTime = value; m_isHave_readTime = true; } }
		public bool has_waitTime { get { return m_isHave_waitTime; } }
		public int waitTime { get { return m_waitTime; } set { m_waitTime = value; m_isHave_waitTime = true; } }
		public bool has_selfNum { get { return m_isHave_selfNum; } }
		public int selfNum { get { return m_selfNum; } set { m_selfNum = value; m_isHave_selfNum = true; } }
		public bool has_enemyNum { get { return m_isHave_enemyNum; } }
		public int enemyNum { get { return m_enemyNum; } set { m_enemyNum = value; m_isHave_enemyNum = true; } }
		/// <summary>
		/// List setters have no presence flag; whether a list contributes anything to Serialize
		/// depends only on whether it is null or has elements.
		/// </summary>
		public List<int> MemPro { get { return m_MemPro; } set { m_MemPro = value; } }
		public List<int> MemLev { get { return m_MemLev; } set { m_MemLev = value; } }
		public List<string> MemName { get { return m_MemName; } set { m_MemName = value; } }
		public List<ulong> MemSwordGuid { get { return m_MemSwordGuid; } set { m_MemSwordGuid = value; } }
	}
}
