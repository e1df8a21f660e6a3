/*
 * Converts a request carrying three integers to and from the protocol buffers wire format, using
 * the SilentOrbit ProtocolParser helpers. Every Deserialize variant either builds a fresh instance
 * or fills one it is given, then reads key bytes and sends known keys to property setters, which
 * also raise the matching has_ flag. Serialize writes all three fields in field order whatever the
 * has_ flags say. SerializeLengthDelimited puts the byte count in front so
 * DeserializeLengthDelimited knows where the message ends.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GSF_REQRANK
  {
    public CG_GSF_REQRANK() {}

    public static CG_GSF_REQRANK Deserialize(Stream stream)
    {
      var instance = new CG_GSF_REQRANK();
      Deserialize(stream, instance);
      return instance;
    }

    public static CG_GSF_REQRANK DeserializeLengthDelimited(Stream stream)
    {
      var instance = new CG_GSF_REQRANK();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_GSF_REQRANK DeserializeLength(Stream stream, int length)
    {
      var instance = new CG_GSF_REQRANK();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CG_GSF_REQRANK Deserialize(byte[] buffer)
    {
      var instance = new CG_GSF_REQRANK();
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// Fills the caller's instance instead of a new one, so fields missing from buffer keep their
    /// earlier values and has_ flags; nothing here resets them.
    /// </summary>
    public static CG_GSF_REQRANK Deserialize(byte[] buffer, CG_GSF_REQRANK instance)
    {
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

		/// <summary>
		/// Keeps reading until ReadByte returns -1, so it uses up the whole stream; pick
		/// DeserializeLength or DeserializeLengthDelimited when more data follows the message.
		/// </summary>
		public static CG_GSF_REQRANK Deserialize(Stream stream, CG_GSF_REQRANK instance)
		{
      while (true)
      {
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          break;
        }
        // A one-byte key is (field number << 3) | wire type, so 8, 16 and 24 are fields 1, 2 and 3
        // as varints. The int cast keeps the low 32 bits, so -1, written as ten sign-extended
        // varint bytes, reads back as -1.
        switch (keytest)
        {
          case 8: instance.reqType = (int)ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.reqPage = (int)ProtocolParser.ReadUInt64(stream); break;
          case 24: instance.totalPage = (int)ProtocolParser.ReadUInt64(stream); break;
          default:
            // Any other byte is a known field with an unexpected wire type or the start of a
            // longer key; ReadKey finishes the key and SkipKey steps over its value so later
            // fields still parse.
            var key = ProtocolParser.ReadKey((byte)keytest, stream);
            if (key.Field == 0)
              throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
            ProtocolParser.SkipKey(stream, key);
            break;
        }
      }
			return instance;
		}

    public static CG_GSF_REQRANK DeserializeLengthDelimited(Stream stream, CG_GSF_REQRANK instance)
    {
      // The varint length prefix becomes an absolute end position, which needs a stream whose
      // Position can be read.
      long limit = ProtocolParser.ReadUInt32(stream);
      limit += stream.Position;
      while (true)
      {
        if (stream.Position >= limit)
        {
          // Being past limit means a value ran across the declared end, so this throws instead of
          // accepting it.
          if (stream.Position == limit) break;
          else throw new System.InvalidOperationException("Read past max limit");
        }
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          // Inside a bounded message, running out of data before limit is an error, unlike the
          // unbounded Deserialize.
          throw new System.IO.EndOfStreamException();
        }
        switch (keytest)
        {
          case 8: instance.reqType = (int)ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.reqPage = (int)ProtocolParser.ReadUInt64(stream); break;
          case 24: instance.totalPage = (int)ProtocolParser.ReadUInt64(stream); break;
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

    public static CG_GSF_REQRANK DeserializeLength(Stream stream, int length, CG_GSF_REQRANK instance)
    {
      // The caller supplies length here instead of a prefix being read from the stream.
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
          case 8: instance.reqType = (int)ProtocolParser.ReadUInt64(stream); break;
          case 16: instance.reqPage = (int)ProtocolParser.ReadUInt64(stream); break;
          case 24: instance.totalPage = (int)ProtocolParser.ReadUInt64(stream); break;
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
		/// Unset fields go out as 0. Example: reqType 1, reqPage 2, totalPage 10 give the bytes 08
		/// 01 10 02 18 0A.
		/// </summary>
		public static void Serialize(Stream stream, CG_GSF_REQRANK instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.reqType);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.reqPage);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.totalPage);
		}
		
		public static byte[] SerializeToBytes(CG_GSF_REQRANK instance)
		{
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
		}

		/// <summary>
		/// The body is buffered first because its length has to be written before it; the six-byte
		/// example above goes out as 06 and then those bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_GSF_REQRANK instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		/// <summary>
		/// Each m_isHave_ flag is set only by its property setter, including assignments made
		/// during deserialization, and nothing clears it.
		/// </summary>
		private bool m_isHave_reqType;
		private int m_reqType;
		private bool m_isHave_reqPage;
		private int m_reqPage;
		private bool m_isHave_totalPage;
		private int m_totalPage;

    public bool has_reqType
  {
    get{ return m_isHave_reqType; }
  }
		public int reqType
		{
			get
			{
				return m_reqType;
			}
			set
			{
				m_reqType = value;
				m_isHave_reqType=true;
			}
		}

    public bool has_reqPage
  {
    get{ return m_isHave_reqPage; }
  }
		public int reqPage
		{
			get
			{
				return m_reqPage;
			}
			set
			{
				m_reqPage = value;
				m_isHave_reqPage=true;
			}
		}

    public bool has_totalPage
  {
    get{ return m_isHave_totalPage; }
  }
		public int totalPage
		{
			get
			{
				return m_totalPage;
			}
			set
			{
				m_totalPage = value;
				m_isHave_totalPage=true;
			}
		}

	}
}
