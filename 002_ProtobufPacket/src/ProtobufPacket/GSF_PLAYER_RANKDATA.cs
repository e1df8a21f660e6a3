/*
 * Converts one player ranking entry (a 64-bit player id, an integer point value and a name) to and
 * from protocol buffers wire format. Deserialization reads key bytes, hands fields 1 to 3 to the
 * property setters that also set the has_ flags, and skips anything else. The plain overloads read
 * to the end of the input, while the length-delimited and explicit-length overloads stop at a
 * computed limit. On output, Serialize writes all three fields and requires playerName to be
 * non-null; SerializeLengthDelimited adds the varint byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class GSF_PLAYER_RANKDATA
  {
    public GSF_PLAYER_RANKDATA() {}

    public static GSF_PLAYER_RANKDATA Deserialize(Stream stream)
    {
      var instance = new GSF_PLAYER_RANKDATA();
      Deserialize(stream, instance);
      return instance;
    }

    public static GSF_PLAYER_RANKDATA DeserializeLengthDelimited(Stream stream)
    {
      var instance = new GSF_PLAYER_RANKDATA();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static GSF_PLAYER_RANKDATA DeserializeLength(Stream stream, int length)
    {
      var instance = new GSF_PLAYER_RANKDATA();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static GSF_PLAYER_RANKDATA Deserialize(byte[] buffer)
    {
      var instance = new GSF_PLAYER_RANKDATA();
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// Fills the passed instance; a field missing from buffer keeps its earlier value, and its has_
    /// flag stays as it was.
    /// </summary>
    public static GSF_PLAYER_RANKDATA Deserialize(byte[] buffer, GSF_PLAYER_RANKDATA instance)
    {
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

		/// <summary>
		/// Returns only when the stream reports its end, so the stream must hold exactly one entry.
		/// </summary>
		public static GSF_PLAYER_RANKDATA Deserialize(Stream stream, GSF_PLAYER_RANKDATA instance)
		{
      while (true)
      {
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          break;
        }
        // 8 and 16 are fields 1 and 2 as varints and 26 is field 3 length-delimited. playerGuid
        // keeps all 64 bits, while point keeps the low 32, so -5, written sign-extended, reads
        // back as -5.
        switch (keytest)
        {
          case 8: instance.playerGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.playerName = ProtocolParser.ReadString(stream); break;
          default:
            // Key bytes not matched above are read as a full key; a field number of 0 cannot occur
            // in valid data and stops the parse.
            var key = ProtocolParser.ReadKey((byte)keytest, stream);
            if (key.Field == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
			return instance;
		}

    public static GSF_PLAYER_RANKDATA DeserializeLengthDelimited(Stream stream, GSF_PLAYER_RANKDATA instance)
    {
      // Turns the length prefix into an end position measured from just after the prefix; this
      // needs a stream that reports Position.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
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
          // Unlike the unbounded overload, reaching the end of the stream before limit is treated
          // as truncated input.
          throw new System.IO.EndOfStreamException();
        }
        switch (keytest)
        {
          case 8: instance.playerGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.playerName = ProtocolParser.ReadString(stream); break;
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

    public static GSF_PLAYER_RANKDATA DeserializeLength(Stream stream, int length, GSF_PLAYER_RANKDATA instance)
    {
      // A length of 0 reads nothing and returns the instance unchanged.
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
          case 8: instance.playerGuid = ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.point = (int)ProtocolParser.ReadUInt64(stream); break;
          case 26: instance.playerName = ProtocolParser.ReadString(stream); break;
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
		/// Example: playerGuid 1, point 2 and playerName "ab" produce 08 01 10 02 1A 02 61 62.
		/// </summary>
		public static void Serialize(Stream stream, GSF_PLAYER_RANKDATA instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, instance.playerGuid);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.point);
			// This runs after fields 1 and 2 have been written, so a direct stream keeps those
			// bytes when it throws.
			if(instance.playerName == null)
				throw new ArgumentNullException("playerName", "Required by proto specification.");
			stream.WriteByte(26);
			// The length written is the UTF-8 byte count, which can exceed the character count for
			// non-ASCII names.
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.playerName));
		}
		
		public static byte[] SerializeToBytes(GSF_PLAYER_RANKDATA instance)
		{
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
		}

		public static void SerializeLengthDelimited(Stream stream, GSF_PLAYER_RANKDATA instance)
		{
			// Buffering in SerializeToBytes gives the length up front; the eight-byte example
			// above goes out as 08 followed by the eight bytes.
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		/// <summary>
		/// Each flag becomes true the first time its property is assigned and is never reset, even
		/// by a later deserialization into the same instance.
		/// </summary>
		private bool m_isHave_playerGuid;
		private ulong m_playerGuid;
		private bool m_isHave_point;
		private int m_point;
		private bool m_isHave_playerName;
		private string m_playerName;

    public bool has_playerGuid
  {
    get{ return m_isHave_playerGuid; }
  }
		public ulong playerGuid
		{
			get
			{
				return m_playerGuid;
			}
			set
			{
				m_playerGuid = value;
				m_isHave_playerGuid=true;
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

    public bool has_playerName
  {
    get{ return m_isHave_playerName; }
  }
		/// <summary>
		/// Assigning null here still marks the name as present, but Serialize will then throw.
		/// </summary>
		public string playerName
		{
			get
			{
				return m_playerName;
			}
			set
			{
				m_playerName = value;
				m_isHave_playerName=true;
			}
		}

	}
}
