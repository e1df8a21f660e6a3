/*
 * Converts one guild ranking entry (a 64-bit id, an integer point value and two strings) to and
 * from protocol buffers wire format. The Deserialize variants create or reuse an instance and set
 * each recognised field through its property, which also marks it present; unknown keys are
 * skipped. Serialize writes the four fields in field order and refuses a null guildname or
 * serverName. SerializeToBytes backs the length-delimited writer, whose varint prefix lets
 * DeserializeLengthDelimited stop at the entry's end.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class GSF_GUILD_RANKDATA
  {
    public GSF_GUILD_RANKDATA() {}

    public static GSF_GUILD_RANKDATA Deserialize(Stream stream)
    {
      var instance = new GSF_GUILD_RANKDATA();
      Deserialize(stream, instance);
      return instance;
    }

    public static GSF_GUILD_RANKDATA DeserializeLengthDelimited(Stream stream)
    {
      var instance = new GSF_GUILD_RANKDATA();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GSF_GUILD_RANKDATA DeserializeLength(Stream stream, int length)
    {
      var instance = new GSF_GUILD_RANKDATA();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GSF_GUILD_RANKDATA Deserialize(byte[] buffer)
    {
      var instance = new GSF_GUILD_RANKDATA();
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// Reuses the caller's instance; strings not present in buffer keep whatever value they had
    /// before.
    /// </summary>
    public static GSF_GUILD_RANKDATA Deserialize(byte[] buffer, GSF_GUILD_RANKDATA instance)
    {
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

		/// <summary>
		/// Reads to the end of the stream, so several entries written back to back would merge into
		/// one, later fields replacing earlier ones.
		/// </summary>
		public static GSF_GUILD_RANKDATA Deserialize(Stream stream, GSF_GUILD_RANKDATA instance)
		{
      while (true)
      {
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          break;
        }
        // Keys 26 and 34 are fields 3 and 4 with wire type 2, a varint length followed by that
        // many bytes, which ReadString reads as UTF-8. guildGuid is read as a full ulong with no
        // cast, while point is cut to 32 bits.
        switch (keytest)
        {
          case 8: instance.guildGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.guildname = ProtocolParser.ReadString(stream); break;
          case 34: instance.serverName = ProtocolParser.ReadString(stream); break;
          default:
            // Covers multi-byte keys and known fields sent with an unexpected wire type; SkipKey
            // uses the wire type to know how far to skip.
            var key = ProtocolParser.ReadKey((byte)keytest, stream);
            if (key.Field == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
			return instance;
		}

    public static GSF_GUILD_RANKDATA DeserializeLengthDelimited(Stream stream, GSF_GUILD_RANKDATA instance)
    {
      // The prefix is read as a 32-bit varint and added to the current Position to mark where this
      // entry ends.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Stopping exactly on limit is the only normal exit; passing it means a string or varint
          // crossed the boundary.
          if (stream.Position == limit) break;
          else throw new System.InvalidOperationException("Read past max limit");
        }
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          throw new System.IO.EndOfStreamException();
        }
        switch (keytest)
        {
          case 8: instance.guildGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.guildname = ProtocolParser.ReadString(stream); break;
          case 34: instance.serverName = ProtocolParser.ReadString(stream); break;
          default:
            var key = ProtocolParser.ReadKey((byte)keytest, stream);
            if (key.Field == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
      return instance;
    }

    public static GSF_GUILD_RANKDATA DeserializeLength(Stream stream, int length, GSF_GUILD_RANKDATA instance)
    {
      // Unlike the prefixed form, length is trusted as given, so a length shorter than the real
      // entry can end up partway through a string and throw.
      long limit = stream.Position + length;
      while (true)
      {
        if (stream.Position >= limit)
        {
          if (stream.Position == limit) break;
          else throw new System.InvalidOperationException("Read past max limit");
        }
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          throw new System.IO.EndOfStreamException();
        }
        switch (keytest)
        {
          case 8: instance.guildGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.guildname = ProtocolParser.ReadString(stream); break;
          case 34: instance.serverName = ProtocolParser.ReadString(stream); break;
          default:
            var key = ProtocolParser.ReadKey((byte)keytest, stream);
            if (key.Field == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
      return instance;
    }

		/// <summary>
		/// guildGuid and point are always written, as 0 when unset; a negative point is
		/// sign-extended to ten varint bytes.
		/// </summary>
		public static void Serialize(Stream stream, GSF_GUILD_RANKDATA instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.guildGuid);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.point);
			// The null check comes after fields 1 and 2 are written, so those bytes stay in stream
			// when it throws; through SerializeToBytes they are dropped with the MemoryStream.
			if(instance.guildname == null)
				throw new ArgumentNullException("guildname", "Required by proto specification.");
			stream.WriteByte(26);
			// Example: guildname "ab" is written as 1A 02 61 62, the key, the byte length and the
			// UTF-8 bytes.
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.guildname));
			if(instance.serverName == null)
				throw new ArgumentNullException("serverName", "Required by proto specification.");
			stream.WriteByte(34);
			// An empty string is allowed and gives just 22 00.
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.serverName));
		}
		
		public static byte[] SerializeToBytes(GSF_GUILD_RANKDATA instance)
		{
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
		}

		public static void SerializeLengthDelimited(Stream stream, GSF_GUILD_RANKDATA instance)
		{
			// The ArgumentNullException from Serialize comes out of here before the prefix is
			// written, so stream gets nothing for that entry.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		/// <summary>
		/// A flag says whether its setter ran; assigning null to a string property still sets its
		/// flag to true.
		/// </summary>
		private bool m_isHave_guildGuid;
		private ulong m_guildGuid;
		private bool m_isHave_point;
		private int m_point;
		private bool m_isHave_guildname;
		private string m_guildname;
		private bool m_isHave_serverName;
		private string m_serverName;

    public bool has_guildGuid
  {
    get{ return m_isHave_guildGuid; }
  }
		public ulong guildGuid
		{
			get
			{
				return m_guildGuid;
			}
			set
			{
				m_guildGuid = value;
				m_isHave_guildGuid=true;
			}
		}

    public bool has_point
  {
    get{ return m_isHave_point; }
  }
		public int point
		{
			get
			{
				return m_point;
			}
			set
			{
				m_point = value;
				m_isHave_point=true;
			}
		}

    public bool has_guildname
  {
    get{ return m_isHave_guildname; }
  }
		/// <summary>
		/// Deserialization assigns through this setter, so a decoded name also sets has_guildname.
		/// </summary>
		public string guildname
		{
			get
			{
				return m_guildname;
			}
			set
			{
				m_guildname = value;
				m_isHave_guildname=true;
			}
		}

    public bool has_serverName
  {
    get{ return m_isHave_serverName; }
  }
		public string serverName
		{
			get
			{
				return m_serverName;
			}
			set
			{
				m_serverName = value;
				m_isHave_serverName=true;
			}
		}

	}
}
