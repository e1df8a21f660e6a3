/*
 * Holds a paged ranking reply: current and total page, a rank type, repeated player and guild
 * entries, the caller's own index, and optional single player and guild entries. Each property
 * setter records presence in a has_ flag, while the two lists start empty and grow through Add
 * during parsing. The three filling Deserialize variants share one tag-dispatch loop and differ
 * only in how they stop: at end of stream, at a varint length prefix, or at a length the caller
 * gives. Serialize writes fields in ascending field-number order. It nests each sub-message as a
 * length-prefixed block built in a temporary MemoryStream.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[System.Serializable]
	public class GC_GSF_RETRANK
	{
		
		private bool m_isHave_curPage;
		private int m_curPage = default(int);
		public bool has_curPage
		{
			get{ return m_isHave_curPage;}
		}
		public int curPage
		{
			get{ return m_curPage; }
			set { 
				m_curPage = value;
				m_isHave_curPage = true;
			}
		}
		
		private bool m_isHave_totalPage;
		private int m_totalPage = default(int);
		public bool has_totalPage
		{
			get{ return m_isHave_totalPage;}
		}
		public int totalPage
		{
			get{ return m_totalPage; }
			set { 
				m_totalPage = value;
				m_isHave_totalPage = true;
			}
		}
		
		private bool m_isHave_rankType;
		private int m_rankType = default(int);
		public bool has_rankType
		{
			get{ return m_isHave_rankType;}
		}
		public int rankType
		{
			get{ return m_rankType; }
			set { 
				m_rankType = value;
				m_isHave_rankType = true;
			}
		}
		
		/// <summary>
		/// Set only when the playerRankData property is assigned. Adding elements to the list, as
		/// deserialization does, leaves it unchanged.
		/// </summary>
		private bool m_isHave_playerRankData;
		private List<GSF_PLAYER_RANKDATA> m_playerRankData= new List<GSF_PLAYER_RANKDATA>();
		public bool has_playerRankData
		{
			get{ return m_isHave_playerRankData;}
		}
		public List<GSF_PLAYER_RANKDATA> playerRankData
		{
			get{ return m_playerRankData; }
			set { 
				m_playerRankData = value;
				m_isHave_playerRankData = true;
			}
		}
		
		private bool m_isHave_guildRankData;
		private List<GSF_GUILD_RANKDATA> m_guildRankData= new List<GSF_GUILD_RANKDATA>();
		public bool has_guildRankData
		{
			get{ return m_isHave_guildRankData;}
		}
		public List<GSF_GUILD_RANKDATA> guildRankData
		{
			get{ return m_guildRankData; }
			set { 
				m_guildRankData = value;
				m_isHave_guildRankData = true;
			}
		}
		
		private bool m_isHave_selfRankIndex;
		private int m_selfRankIndex = default(int);
		public bool has_selfRankIndex
		{
			get{ return m_isHave_selfRankIndex;}
		}
		public int selfRankIndex
		{
			get{ return m_selfRankIndex; }
			set { 
				m_selfRankIndex = value;
				m_isHave_selfRankIndex = true;
			}
		}
		
		private bool m_isHave_selfPlayerRankData;
		/// <summary>
		/// Null until assigned or parsed; Serialize omits field 7 while it is null.
		/// </summary>
		private GSF_PLAYER_RANKDATA m_selfPlayerRankData = default(GSF_PLAYER_RANKDATA);
		public bool has_selfPlayerRankData
		{
			get{ return m_isHave_selfPlayerRankData;}
		}
		public GSF_PLAYER_RANKDATA selfPlayerRankData
		{
			get{ return m_selfPlayerRankData; }
			set { 
				m_selfPlayerRankData = value;
				m_isHave_selfPlayerRankData = true;
			}
		}
		
		private bool m_isHave_selfGuildRankData;
		private GSF_GUILD_RANKDATA m_selfGuildRankData = default(GSF_GUILD_RANKDATA);
		public bool has_selfGuildRankData
		{
			get{ return m_isHave_selfGuildRankData;}
		}
		public GSF_GUILD_RANKDATA selfGuildRankData
		{
			get{ return m_selfGuildRankData; }
			set { 
				m_selfGuildRankData = value;
				m_isHave_selfGuildRankData = true;
			}
		}
		
		public GC_GSF_RETRANK()
		{
		}
		
		
		public static GC_GSF_RETRANK Deserialize(Stream stream)
		{
			GC_GSF_RETRANK instance = new GC_GSF_RETRANK();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_GSF_RETRANK DeserializeLengthDelimited(Stream stream)
		{
			GC_GSF_RETRANK instance = new GC_GSF_RETRANK();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_GSF_RETRANK DeserializeLength(Stream stream, int length)
		{
			GC_GSF_RETRANK instance = new GC_GSF_RETRANK();
			DeserializeLength(stream, length, instance);
			return instance;
		}

        public static GC_GSF_RETRANK Deserialize(byte[] buffer)
        {
            GC_GSF_RETRANK instance = new GC_GSF_RETRANK();
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

        /// <summary>
        /// Parsing into an existing instance appends to playerRankData and guildRankData rather
        /// than replacing them. Scalar fields found in the buffer overwrite the current values.
        /// </summary>
        public static GC_GSF_RETRANK Deserialize(byte[] buffer, GC_GSF_RETRANK instance)
        {
            using (var ms = new MemoryStream(buffer))
                Deserialize(ms, instance);
            return instance;
        }

		public static GC_GSF_RETRANK Deserialize(Stream stream, GC_GSF_RETRANK instance)
		{
			// Restores the lists if a caller assigned null, because cases 34 and 42 call Add on
			// them. Assigning through the setter here also sets the matching has_ flags.
			if(instance.playerRankData == null)
				instance.playerRankData = new List<GSF_PLAYER_RANKDATA>();
			if(instance.guildRankData == null)
				instance.guildRankData = new List<GSF_GUILD_RANKDATA>();
			while (true)
			{
				int b = stream.ReadByte();
				if (b == -1)
					break;
				// Each case is a whole tag byte, field << 3 | wire type. Bytes 8, 16, 24 and 48
				// are fields 1, 2, 3 and 6 as varints. Bytes 34, 42, 58 and 66 are fields 4, 5, 7
				// and 8 as length-delimited sub-messages.
				switch (b)
				{
					case 8:
						// The varint is read as 64 bits and narrowed to int, keeping the low 32
						// bits. A negative value that Serialize wrote as a ten-byte varint, such
						// as -1, therefore reads back as -1.
						instance.curPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.totalPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.rankType = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					// Each occurrence of field 4 becomes one list element, so entries keep their
					// stream order. The nested call reads its own length prefix and stops at it.
					case 34:
						instance.playerRankData.Add(GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 42:
						instance.guildRankData.Add(GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 48:
						instance.selfRankIndex = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					// A first occurrence creates the entry. A later occurrence is passed, with the
					// existing object, to the overload that takes an instance, so it is parsed
					// into that object instead of replacing it.
					case 58:
						if(instance.selfPlayerRankData == null)
							instance.selfPlayerRankData = GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream, instance.selfPlayerRankData);
						continue;
					case 66:
						if(instance.selfGuildRankData == null)
							instance.selfGuildRankData = GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream, instance.selfGuildRankData);
						continue;
				}
				// Any tag not matched above is decoded as a full key and its value skipped. This
				// includes an unknown field number, or a known number arriving with a different
				// wire type, which yields a different tag byte.
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static GC_GSF_RETRANK DeserializeLengthDelimited(Stream stream, GC_GSF_RETRANK instance)
		{
			if(instance.playerRankData == null)
				instance.playerRankData = new List<GSF_PLAYER_RANKDATA>();
			if(instance.guildRankData == null)
				instance.guildRankData = new List<GSF_GUILD_RANKDATA>();
			// The limit is measured from the position after the length varint. For example, a
			// prefix of 20 read ending at position 5 gives a limit of 25. A nested entry that runs
			// past 25 then triggers the "Read past max limit" exception.
			long length = ProtocolParser.ReadUInt32(stream);
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
					case 8:
						instance.curPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.totalPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.rankType = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.playerRankData.Add(GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 42:
						instance.guildRankData.Add(GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 48:
						instance.selfRankIndex = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						if(instance.selfPlayerRankData == null)
							instance.selfPlayerRankData = GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream, instance.selfPlayerRankData);
						continue;
					case 66:
						if(instance.selfGuildRankData == null)
							instance.selfGuildRankData = GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream, instance.selfGuildRankData);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Same as the length-delimited form, except that the caller gives the byte count and no
		/// prefix is read.
		/// </summary>
		public static GC_GSF_RETRANK DeserializeLength(Stream stream, int length, GC_GSF_RETRANK instance)
		{
			if(instance.playerRankData == null)
				instance.playerRankData = new List<GSF_PLAYER_RANKDATA>();
			if(instance.guildRankData == null)
				instance.guildRankData = new List<GSF_GUILD_RANKDATA>();
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
				{
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				int b = stream.ReadByte();
				if (b == -1)
					throw new EndOfStreamException();
				switch (b)
				{
					case 8:
						instance.curPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.totalPage = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.rankType = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.playerRankData.Add(GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 42:
						instance.guildRankData.Add(GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream));
						continue;
					case 48:
						instance.selfRankIndex = (int) ProtocolParser.ReadUInt64(stream);
						continue;
					case 58:
						if(instance.selfPlayerRankData == null)
							instance.selfPlayerRankData = GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_PLAYER_RANKDATA.DeserializeLengthDelimited(stream, instance.selfPlayerRankData);
						continue;
					case 66:
						if(instance.selfGuildRankData == null)
							instance.selfGuildRankData = GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream);
						else
							GSF_GUILD_RANKDATA.DeserializeLengthDelimited(stream, instance.selfGuildRankData);
						continue;
				}
				Key key = ProtocolParser.ReadKey((byte)b, stream);
				uint field = key.Field;
				if (field == 0)
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		public static void Serialize(Stream stream, GC_GSF_RETRANK instance)
		{
			// Fields 1, 2, 3 and 6 are written regardless of their has_ flags, so a fresh instance
			// produces 08 00 10 00 18 00 30 00. In an unchecked context, casting a negative int to
			// ulong sign-extends it, which yields a ten-byte varint.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.curPage);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.totalPage);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.rankType);
			if(instance.playerRankData != null)
			{
				foreach(var element in instance.playerRankData)
				{
					stream.WriteByte(34);
					// The element is serialized into its own stream first, so its byte length is
					// known before it is written. GetBuffer can return an array longer than the
					// data, so only len bytes are copied.
					using(MemoryStream ms = new MemoryStream())
					{
						GSF_PLAYER_RANKDATA.Serialize(ms, element);
						uint len = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, len);
						stream.Write(ms.GetBuffer(), 0, (int)len);
					}
				}
			}
			if(instance.guildRankData != null)
			{
				foreach(var element in instance.guildRankData)
				{
					stream.WriteByte(42);
					using(MemoryStream ms = new MemoryStream())
					{
						GSF_GUILD_RANKDATA.Serialize(ms, element);
						uint len = (uint)ms.Length;
						ProtocolParser.WriteUInt32(stream, len);
						stream.Write(ms.GetBuffer(), 0, (int)len);
					}
				}
			}
			stream.WriteByte(48);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.selfRankIndex);
			// Omitted entirely when null; has_selfPlayerRankData is not consulted.
			if(instance.selfPlayerRankData != null)
			{
				stream.WriteByte(58);
				using(MemoryStream ms = new MemoryStream())
				{
					GSF_PLAYER_RANKDATA.Serialize(ms, instance.selfPlayerRankData);
					uint len = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, len);
					stream.Write(ms.GetBuffer(), 0, (int)len);
				}
			}
			if(instance.selfGuildRankData != null)
			{
				stream.WriteByte(66);
				using(MemoryStream ms = new MemoryStream())
				{
					GSF_GUILD_RANKDATA.Serialize(ms, instance.selfGuildRankData);
					uint len = (uint)ms.Length;
					ProtocolParser.WriteUInt32(stream, len);
					stream.Write(ms.GetBuffer(), 0, (int)len);
				}
			}
		}

        public static byte[] SerializeToBytes(GC_GSF_RETRANK instance)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                Serialize(ms, instance);
                return ms.ToArray();
            }
        }
		
		/// <summary>
		/// Serializes the whole message to an array first, so its length can be written as a varint
		/// prefix ahead of the body.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_GSF_RETRANK instance)
		{
            byte[] buffer = GC_GSF_RETRANK.SerializeToBytes(instance);
            ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
            stream.Write(buffer, 0, buffer.Length);
		}
	}
	
}
