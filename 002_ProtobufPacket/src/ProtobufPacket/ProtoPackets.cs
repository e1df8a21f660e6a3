/*
 * Converts three message classes to and from the protocol buffer wire format through the
 * SilentOrbit ProtocolParser helpers. Each class can read in three ways: to the end of the stream,
 * after a varint length prefix, or over a byte count the caller gives. Its byte-array readers wrap
 * a MemoryStream and pass it to the stream reader. Writing goes through Serialize, and
 * SerializeToBytes and SerializeLengthDelimited build on it so the length is known before the
 * prefix is written. GC_GSF_RETTEAMINFO holds GUILDSTUFFFIGHT_TEAMINSTINFO as a repeated
 * length-delimited field, so its reader and writer call into that class once per element.
 */
using System;
using System.IO;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// A message with no fields: its readers only skip the keys they find, and its writer emits
	/// nothing, so SerializeToBytes yields an empty array and SerializeLengthDelimited writes just
	/// a zero length prefix.
	/// </summary>
	[global::System.Serializable]
	public class CG_CHANGE_PROFESSION_FLAG
	{
		public CG_CHANGE_PROFESSION_FLAG()
		{
		}
		/// <summary>
		/// Reads until ReadByte returns -1, so the whole rest of the stream is taken as this one
		/// message; use a length-bounded reader when more data follows.
		/// </summary>
		public static CG_CHANGE_PROFESSION_FLAG Deserialize(global::System.IO.Stream stream)
		{
			CG_CHANGE_PROFESSION_FLAG instance = new CG_CHANGE_PROFESSION_FLAG();
			Deserialize(stream, instance);
			return instance;
		}
		public static CG_CHANGE_PROFESSION_FLAG DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_CHANGE_PROFESSION_FLAG instance = new CG_CHANGE_PROFESSION_FLAG();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		/// <summary>
		/// The caller gives the byte count instead of a prefix being read, and reading starts at
		/// the current stream position.
		/// </summary>
		public static CG_CHANGE_PROFESSION_FLAG DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_CHANGE_PROFESSION_FLAG instance = new CG_CHANGE_PROFESSION_FLAG();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static CG_CHANGE_PROFESSION_FLAG Deserialize(byte[] buffer)
		{
			CG_CHANGE_PROFESSION_FLAG instance = new CG_CHANGE_PROFESSION_FLAG();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static CG_CHANGE_PROFESSION_FLAG Deserialize(byte[] buffer, CG_CHANGE_PROFESSION_FLAG instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static CG_CHANGE_PROFESSION_FLAG Deserialize(global::System.IO.Stream stream, CG_CHANGE_PROFESSION_FLAG instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// ReadKey decodes the key varint, starting from the byte already taken, and the
				// key it returns tells SkipKey how to pass over the value that follows.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is never valid in protobuf, so reaching it means the reader is
				// out of step with the data.
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static CG_CHANGE_PROFESSION_FLAG DeserializeLengthDelimited(global::System.IO.Stream stream, CG_CHANGE_PROFESSION_FLAG instance)
		{
			// The prefix is a varint byte count, and adding the position after it gives the
			// absolute end. For example, a prefix byte 0x05 read at position 10 leaves Position at
			// 11 and limit at 16, so the loop reads bytes 11 to 15.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			// The stream must let Position be read.
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			// A value that crosses the limit leaves Position past it, and this check turns that
			// into an error instead of reading on into the next message.
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		/// <summary>
		/// The same loop as the length-delimited reader, with the end taken from the length
		/// argument instead of a prefix.
		/// </summary>
		public static CG_CHANGE_PROFESSION_FLAG DeserializeLength(global::System.IO.Stream stream, int length, CG_CHANGE_PROFESSION_FLAG instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		/// <summary>
		/// Empty because the message has no fields to write.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_CHANGE_PROFESSION_FLAG instance)
		{
		}
		/// <summary>
		/// ToArray returns only the bytes written, here none.
		/// </summary>
		public static byte[] SerializeToBytes(CG_CHANGE_PROFESSION_FLAG instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// The message is first built in memory so its byte length can go out as a varint prefix
		/// ahead of it.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_CHANGE_PROFESSION_FLAG instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
	/// <summary>
	/// A reply that carries one instID and a list of GUILDSTUFFFIGHT_TEAMINSTINFO entries in the
	/// repeated teamInfo field.
	/// </summary>
	[global::System.Serializable]
	public class GC_GSF_RETTEAMINFO
	{
		/// <summary>
		/// Each field pairs a value with a presence flag. Only the setter raises the flag, and
		/// nothing here clears it.
		/// </summary>
		private bool m_isHave_instID;
		private int m_instID;
		public bool has_instID
		{
			get { return m_isHave_instID; }
		}
		public int instID
		{
			get { return m_instID; }
			set
			{
				m_instID = value;
				m_isHave_instID = true;
			}
		}
		
		private bool m_isHave_teamInfo;
		/// <summary>
		/// Starts as an empty list so readers can Add to it directly. Its presence flag starts
		/// false because the initializer does not go through the setter.
		/// </summary>
		private List<GUILDSTUFFFIGHT_TEAMINSTINFO> m_teamInfo = new List<GUILDSTUFFFIGHT_TEAMINSTINFO>();
		public bool has_teamInfo
		{
			get { return m_isHave_teamInfo; }
		}
		public List<GUILDSTUFFFIGHT_TEAMINSTINFO> teamInfo
		{
			get { return m_teamInfo; }
			set 
			{
				m_teamInfo = value;
				m_isHave_teamInfo = true;
			}
		}
		public GC_GSF_RETTEAMINFO()
		{
		}
		public static GC_GSF_RETTEAMINFO Deserialize(global::System.IO.Stream stream)
		{
			GC_GSF_RETTEAMINFO instance = new GC_GSF_RETTEAMINFO();
			Deserialize(stream, instance);
			return instance;
		}
		public static GC_GSF_RETTEAMINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_GSF_RETTEAMINFO instance = new GC_GSF_RETTEAMINFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static GC_GSF_RETTEAMINFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_GSF_RETTEAMINFO instance = new GC_GSF_RETTEAMINFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static GC_GSF_RETTEAMINFO Deserialize(byte[] buffer)
		{
			GC_GSF_RETTEAMINFO instance = new GC_GSF_RETTEAMINFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		/// <summary>
		/// Reading into an existing instance appends to teamInfo instead of replacing it, and
		/// overwrites instID only if the buffer carries field 1.
		/// </summary>
		public static GC_GSF_RETTEAMINFO Deserialize(byte[] buffer, GC_GSF_RETTEAMINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GC_GSF_RETTEAMINFO Deserialize(global::System.IO.Stream stream, GC_GSF_RETTEAMINFO instance)
		{
            // A caller may have set teamInfo to null, so a fresh list is put back through the
            // setter before the Add calls below.
            if (instance.teamInfo == null)
                instance.teamInfo = new List<GUILDSTUFFFIGHT_TEAMINSTINFO>();

			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Known keys fit in one byte, so the raw byte is matched directly. A protobuf key
				// is the field number times 8 plus the wire type, so 8 is field 1 as a varint and
				// 18 is field 2 (16) with wire type 2, length-delimited. Any other byte falls
				// through to the generic key path.
				switch (keyByte)
				{
					case 8:
						// The varint is read as 64 bits and narrowed. An int written as -1 went
						// out sign-extended, and the cast turns it back into -1.
						instance.instID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// The key byte is already consumed here. The element reader reads the
						// length prefix itself and stops at that element's end, so each field 2
						// entry adds one list item. That nested reader uses stream.Position even
						// when this outer loop reads to the end of the stream.
						instance.teamInfo.Add(GUILDSTUFFFIGHT_TEAMINSTINFO.DeserializeLengthDelimited(stream));
						continue;
				}
				// Fields not matched above, including any whose key takes more than one byte, are
				// decoded and skipped without stopping the read.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static GC_GSF_RETTEAMINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_RETTEAMINFO instance)
		{
            if (instance.teamInfo == null)
                instance.teamInfo = new List<GUILDSTUFFFIGHT_TEAMINSTINFO>();

			// Nested elements must also end inside this limit, or the final Position check throws.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.instID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.teamInfo.Add(GUILDSTUFFFIGHT_TEAMINSTINFO.DeserializeLengthDelimited(stream));
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		public static GC_GSF_RETTEAMINFO DeserializeLength(global::System.IO.Stream stream, int length, GC_GSF_RETTEAMINFO instance)
		{
            // The same null guard as in the other readers, run before the length-bounded loop.
            if (instance.teamInfo == null)
                instance.teamInfo = new List<GUILDSTUFFFIGHT_TEAMINSTINFO>();

			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.instID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.teamInfo.Add(GUILDSTUFFFIGHT_TEAMINSTINFO.DeserializeLengthDelimited(stream));
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		/// <summary>
		/// Every field is written whether or not its presence flag is set, so an unset instID goes
		/// out as 0.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GC_GSF_RETTEAMINFO instance)
		{
			stream.WriteByte(8);
			// The conversion sign-extends a negative int, so -1 becomes 0xFFFFFFFFFFFFFFFF and
			// goes out as a ten-byte varint.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.instID);
			// A null or empty list writes nothing for field 2. Otherwise each element gets its own
			// key byte, because a repeated field is encoded one entry per key.
			if (null != instance.teamInfo)
				foreach (var i in instance.teamInfo)
				{
					stream.WriteByte(18);
					// Each element is serialized into a scratch stream first so its size can be
					// written before its bytes.
					using (var ms = new MemoryStream())
					{
						GUILDSTUFFFIGHT_TEAMINSTINFO.Serialize(ms, i);
						uint size = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, size);
						// GetBuffer returns the stream's internal array, which can be longer than
						// the data, so only the first size bytes are copied.
						stream.Write(ms.GetBuffer(), 0, (int)size);
					}
				}
		}
		public static byte[] SerializeToBytes(GC_GSF_RETTEAMINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_GSF_RETTEAMINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
	/// <summary>
	/// A team entry with five fields: an unsigned 64-bit value, a string and three ints. The writer
	/// emits all five every time.
	/// </summary>
	[global::System.Serializable]
	public class GUILDSTUFFFIGHT_TEAMINSTINFO
	{
		/// <summary>
		/// The presence flags follow the same setter-only pattern as in GC_GSF_RETTEAMINFO.
		/// </summary>
		private bool m_isHave_teamMemberGuid;
		private ulong m_teamMemberGuid;
		public bool has_teamMemberGuid
		{
			get { return m_isHave_teamMemberGuid; }
		}
		public ulong teamMemberGuid
		{
			get { return m_teamMemberGuid; }
			set
			{
				m_teamMemberGuid = value;
				m_isHave_teamMemberGuid = true;
			}
		}
		
		private bool m_isHave_leaderName;
		private string m_leaderName;
		public bool has_leaderName
		{
			get { return m_isHave_leaderName; }
		}
		public string leaderName
		{
			get { return m_leaderName; }
			set
			{
				m_leaderName = value;
				m_isHave_leaderName = true;
			}
		}
		
		private bool m_isHave_memberCount;
		private int m_memberCount;
		public bool has_memberCount
		{
			get { return m_isHave_memberCount; }
		}
		public int memberCount
		{
			get { return m_memberCount; }
			set
			{
				m_memberCount = value;
				m_isHave_memberCount = true;
			}
		}
		
		private bool m_isHave_leaderLevel;
		private int m_leaderLevel;
		public bool has_leaderLevel
		{
			get { return m_isHave_leaderLevel; }
		}
		public int leaderLevel
		{
			get { return m_leaderLevel; }
			set
			{
				m_leaderLevel = value;
				m_isHave_leaderLevel = true;
			}
		}
		
		private bool m_isHave_leaderCombatValue;
		private int m_leaderCombatValue;
		public bool has_leaderCombatValue
		{
			get { return m_isHave_leaderCombatValue; }
		}
		public int leaderCombatValue
		{
			get { return m_leaderCombatValue; }
			set
			{
				m_leaderCombatValue = value;
				m_isHave_leaderCombatValue = true;
			}
		}
		public GUILDSTUFFFIGHT_TEAMINSTINFO()
		{
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO Deserialize(global::System.IO.Stream stream)
		{
			GUILDSTUFFFIGHT_TEAMINSTINFO instance = new GUILDSTUFFFIGHT_TEAMINSTINFO();
			Deserialize(stream, instance);
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GUILDSTUFFFIGHT_TEAMINSTINFO instance = new GUILDSTUFFFIGHT_TEAMINSTINFO();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GUILDSTUFFFIGHT_TEAMINSTINFO instance = new GUILDSTUFFFIGHT_TEAMINSTINFO();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO Deserialize(byte[] buffer)
		{
			GUILDSTUFFFIGHT_TEAMINSTINFO instance = new GUILDSTUFFFIGHT_TEAMINSTINFO();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO Deserialize(byte[] buffer, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO Deserialize(global::System.IO.Stream stream, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				// Keys 8, 18, 24, 32 and 40 are fields 1 to 5. Key 18 has wire type 2 for the
				// string, and the others are wire type 0 varints.
				switch (keyByte)
				{
					case 8:
						instance.teamMemberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						// Read as a length-prefixed string, the counterpart of the UTF-8 bytes
						// that Serialize emits through WriteBytes.
						instance.leaderName = ProtocolParser.ReadString(stream);
						continue;
					case 24:
						// The three int fields are narrowed from 64-bit varints in the same way as
						// instID in GC_GSF_RETTEAMINFO.
						instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.leaderLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.leaderCombatValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		public static GUILDSTUFFFIGHT_TEAMINSTINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			// GC_GSF_RETTEAMINFO calls this for each teamInfo element. It reads the element's own
			// prefix after the outer reader has taken key byte 18.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.teamMemberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.leaderName = ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.leaderLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.leaderCombatValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		/// <summary>
		/// Bounded by the caller's length, with the same key handling as the other two stream
		/// readers.
		/// </summary>
		public static GUILDSTUFFFIGHT_TEAMINSTINFO DeserializeLength(global::System.IO.Stream stream, int length, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				switch (keyByte)
				{
					case 8:
						instance.teamMemberGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 18:
						instance.leaderName = ProtocolParser.ReadString(stream);
						continue;
					case 24:
						instance.memberCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 32:
						instance.leaderLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 40:
						instance.leaderCombatValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			if (stream.Position != limit)
				throw new global::System.InvalidOperationException("Read past max limit");

			return instance;
		}
		/// <summary>
		/// Fields go out in order from 1 to 5 with no presence checks, so unset numbers are written
		/// as 0.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.teamMemberGuid);
            // The check runs after field 1 is already written, so the throw leaves a partial
            // message on the target stream. When this is called from GC_GSF_RETTEAMINFO, key byte
            // 18 is already on the outer stream.
            if (instance.leaderName == null)
                throw new ArgumentNullException("leaderName", "Required by proto specification.");
			stream.WriteByte(18);
			// WriteBytes writes the UTF-8 byte count as the prefix, and that count can exceed the
			// character count for non-ASCII names.
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.leaderName));
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.memberCount);
			stream.WriteByte(32);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.leaderLevel);
			stream.WriteByte(40);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.leaderCombatValue);
		}
		public static byte[] SerializeToBytes(GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		/// <summary>
		/// Builds the whole entry first so its length prefix can come before it, matching what
		/// DeserializeLengthDelimited expects.
		/// </summary>
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GUILDSTUFFFIGHT_TEAMINSTINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
