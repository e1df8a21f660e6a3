/*
 * Converts a protobuf message of nine repeated fields and six optional integers. The repeated
 * fields are ids, names, world names and same-world flags for two sides, plus a list of win types.
 * The optional integers are a group index, a help count and four scores. Every Deserialize
 * overload reaches Read. Read appends repeated values to their lists, sets scalars through
 * flag-raising setters and skips unknown fields. Serialize writes each non-null list element by
 * element and each flagged scalar, in field-number order. Lists persist across reads into the same
 * instance, so callers reusing one see the elements accumulate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPVPFINAL_RETGROUPINFO_Handler.ReceivePacket. Fields as used
	/// by BigWorldPvPFinalFightLogic, BigWorldPvPFinalGroupItem.
	/// </summary>
	[Serializable]
	public class GC_BWPVPFINAL_RETGROUPINFO
	{
		/// <summary>
		/// The nine lists are filled independently as their keys arrive; nothing here ties their
		/// lengths together or checks that they match.
		/// </summary>
		private List<ulong> m_MemAGuid = new List<ulong>();
		private List<string> m_MemAName = new List<string>();
		private List<string> m_MemAWorldName = new List<string>();
		private List<bool> m_MemAIsSameWorld = new List<bool>();
		private List<ulong> m_MemBGuid = new List<ulong>();
		private List<string> m_MemBName = new List<string>();
		private List<string> m_MemBWorldName = new List<string>();
		private List<bool> m_MemBIsSameWorld = new List<bool>();
		private List<int> m_WinType = new List<int>();
		/// <summary>
		/// Presence flags for the six scalars, each raised by its property setter and never cleared
		/// by any member.
		/// </summary>
		private bool m_isHave_selfGroupIndex;
		private int m_selfGroupIndex;
		private bool m_isHave_helpCounts;
		private int m_helpCounts;
		/// <summary>
		/// The four score fields are independent optional ints, fields 12 to 15, each with its own
		/// presence flag.
		/// </summary>
		private bool m_isHave_QingLongScore;
		private int m_QingLongScore;
		private bool m_isHave_BaiHuScore;
		private int m_BaiHuScore;
		private bool m_isHave_ZhuQueScore;
		private int m_ZhuQueScore;
		private bool m_isHave_XuanWuScore;
		private int m_XuanWuScore;

		public static GC_BWPVPFINAL_RETGROUPINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPVPFINAL_RETGROUPINFO());
		}

		public static GC_BWPVPFINAL_RETGROUPINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPVPFINAL_RETGROUPINFO());
		}

		public static GC_BWPVPFINAL_RETGROUPINFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: current position plus length. Read must end exactly on it or
			// it throws.
			return Read(stream, stream.Position + length, new GC_BWPVPFINAL_RETGROUPINFO());
		}

		public static GC_BWPVPFINAL_RETGROUPINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPVPFINAL_RETGROUPINFO());
		}

		public static GC_BWPVPFINAL_RETGROUPINFO Deserialize(byte[] buffer, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPVPFINAL_RETGROUPINFO Deserialize(Stream stream, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPVPFINAL_RETGROUPINFO DeserializeLengthDelimited(Stream stream, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			// After the varint prefix is read, Position sits on the first body byte. A prefix of
			// 12 read at position 0 gives limit 13.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPVPFINAL_RETGROUPINFO DeserializeLength(Stream stream, int length, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPVPFINAL_RETGROUPINFO Read(Stream stream, long limit, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			// Since list setters accept null, any null list is recreated before reading so the Add
			// calls below cannot fail. Non-null lists are kept as they are and appended to.
			if (instance.MemAGuid == null)
				instance.MemAGuid = new List<ulong>();
			if (instance.MemAName == null)
				instance.MemAName = new List<string>();
			if (instance.MemAWorldName == null)
				instance.MemAWorldName = new List<string>();
			if (instance.MemAIsSameWorld == null)
				instance.MemAIsSameWorld = new List<bool>();
			if (instance.MemBGuid == null)
				instance.MemBGuid = new List<ulong>();
			if (instance.MemBName == null)
				instance.MemBName = new List<string>();
			if (instance.MemBWorldName == null)
				instance.MemBWorldName = new List<string>();
			if (instance.MemBIsSameWorld == null)
				instance.MemBIsSameWorld = new List<bool>();
			if (instance.WinType == null)
				instance.WinType = new List<int>();
			// A negative limit reads until ReadByte returns -1; otherwise reading stops when
			// Position reaches the limit.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// End of stream before a non-negative limit means the data was shorter than
					// its declared length.
					throw new EndOfStreamException();
				}
				// The key carries the field number and wire type. Fields 1 to 15 fit in the single
				// byte already read.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Each key occurrence adds one element, so the side-A ids appear in the
						// order the server sent them.
						instance.MemAGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.MemAName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 3:
						instance.MemAWorldName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						// Boolean flags are varints decoded to true or false and appended, one per
						// key.
						instance.MemAIsSameWorld.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 5:
						instance.MemBGuid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 6:
						instance.MemBName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 7:
						instance.MemBWorldName.Add(ProtocolParser.ReadString(stream));
						continue;
					case 8:
						instance.MemBIsSameWorld.Add(ProtocolParser.ReadBool(stream));
						continue;
					case 9:
						// Win types are decoded as 64-bit varints and truncated to int. A negative
						// value written by Serialize as a ten-byte varint comes back unchanged.
						instance.WinType.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						// Scalars overwrite rather than append. If field 10 appears twice, the
						// second value is kept and the presence flag stays raised.
						instance.selfGroupIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.helpCounts = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.QingLongScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.BaiHuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 14:
						instance.ZhuQueScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 15:
						instance.XuanWuScore = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers outside 1 to 15 land here and are skipped according to their wire
				// type, so the next key is read from the right byte.
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond a non-negative limit means a value crossed the message boundary,
			// which is reported as an exception.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			if (instance.MemAGuid != null)
			{
				foreach (ulong v in instance.MemAGuid)
				{
					// Repeated fields are written unpacked, one key per element. MemAGuid [7, 9]
					// becomes 8, 7, 8, 9, and an empty or null list writes nothing.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.MemAName != null)
			{
				foreach (string v in instance.MemAName)
				{
					// Key byte 18 is field 2 times 8 plus wire type 2. It is followed by each
					// name's UTF-8 byte count and bytes; world names use 26 for field 3.
					stream.WriteByte(18);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.MemAWorldName != null)
			{
				foreach (string v in instance.MemAWorldName)
				{
					stream.WriteByte(26);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.MemAIsSameWorld != null)
			{
				foreach (bool v in instance.MemAIsSameWorld)
				{
					// Key byte 32 is field 4 with wire type 0; each flag follows as a one-byte
					// varint.
					stream.WriteByte(32);
					ProtocolParser.WriteBool(stream, v);
				}
			}
			if (instance.MemBGuid != null)
			{
				foreach (ulong v in instance.MemBGuid)
				{
					stream.WriteByte(40);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.MemBName != null)
			{
				foreach (string v in instance.MemBName)
				{
					// Side-B names and world names use keys 50 and 58, fields 6 and 7 with wire
					// type 2.
					stream.WriteByte(50);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.MemBWorldName != null)
			{
				foreach (string v in instance.MemBWorldName)
				{
					stream.WriteByte(58);
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.MemBIsSameWorld != null)
			{
				foreach (bool v in instance.MemBIsSameWorld)
				{
					// Key byte 64 is field 8 as a varint, mirroring the side-A flags under key 32.
					stream.WriteByte(64);
					ProtocolParser.WriteBool(stream, v);
				}
			}
			if (instance.WinType != null)
			{
				foreach (int v in instance.WinType)
				{
					stream.WriteByte(72);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			// Scalars are written only when their flag is set. Keys 80 to 120 are fields 10 to 15
			// times 8, and 120 is still below 128, so every key stays one byte.
			if (instance.has_selfGroupIndex)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.selfGroupIndex);
			}
			if (instance.has_helpCounts)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.helpCounts);
			}
			if (instance.has_QingLongScore)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.QingLongScore);
			}
			if (instance.has_BaiHuScore)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BaiHuScore);
			}
			if (instance.has_ZhuQueScore)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ZhuQueScore);
			}
			if (instance.has_XuanWuScore)
			{
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.XuanWuScore);
			}
		}

		public static byte[] SerializeToBytes(GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPVPFINAL_RETGROUPINFO instance)
		{
			// The body is rendered to an array first because the varint length prefix has to be
			// written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// List setters store whatever they receive, including null, and do not track presence.
		/// Read and Serialize cope with null by recreating or skipping the list.
		/// </summary>
		public List<ulong> MemAGuid { get { return m_MemAGuid; } set { m_MemAGuid = value; } }
		public List<string> MemAName { get { return m_MemAName; } set { m_MemAName = value; } }
		public List<string> MemAWorldName { get { return m_MemAWorldName; } set { m_MemAWorldName = value; } }
		public List<bool> MemAIsSameWorld { get { return m_MemAIsSameWorld; } set { m_MemAIsSameWorld = value; } }
		public List<ulong> MemBGuid { get { return m_MemBGuid; } set { m_MemBGuid = value; } }
		public List<string> MemBName { get { return m_MemBName; } set { m_MemBName = value; } }
		public List<string> MemBWorldName { get { return m_MemBWorldName; } set { m_MemBWorldName = value; } }
		public List<bool> MemBIsSameWorld { get { return m_MemBIsSameWorld; } set { m_MemBIsSameWorld = value; } }
		public List<int> WinType { get { return m_WinType; } set { m_WinType = value; } }
		/// <summary>
		/// Scalar setters store the value and raise the presence flag that Serialize checks before
		/// writing the field.
		/// </summary>
		public bool has_selfGroupIndex { get { return m_isHave_selfGroupIndex; } }
		public int selfGroupIndex { get { return m_selfGroupIndex; } set { m_selfGroupIndex = value; m_isHave_selfGroupIndex = true; } }
		public bool has_helpCounts { get { return m_isHave_helpCounts; } }
		public int helpCounts { get { return m_helpCounts; } set { m_helpCounts = value; m_isHave_helpCounts = true; } }
		public bool has_QingLongScore { get { return m_isHave_QingLongScore; } }
		public int QingLongScore { get { return m_QingLongScore; } set { m_QingLongScore = value; m_isHave_QingLongScore = true; } }
		public bool has_BaiHuScore { get { return m_isHave_BaiHuScore; } }
		public int BaiHuScore { get { return m_BaiHuScore; } set { m_BaiHuScore = value; m_isHave_BaiHuScore = true; } }
		public bool has_ZhuQueScore { get { return m_isHave_ZhuQueScore; } }
		public int ZhuQueScore { get { return m_ZhuQueScore; } set { m_ZhuQueScore = value; m_isHave_ZhuQueScore = true; } }
		public bool has_XuanWuScore { get { return m_isHave_XuanWuScore; } }
		public int XuanWuScore { get { return m_XuanWuScore; } set { m_XuanWuScore = value; m_isHave_XuanWuScore = true; } }
	}
}
