/*
 * Converts a message with a single integer field, objID, to and from protocol buffers wire format.
 * The Deserialize overloads all share one loop: known key 8 goes to the objID setter, which also
 * raises has_objID, and any other key is decoded and skipped. Serialize always writes objID, even
 * if it was never set. The length-delimited pair frames the bytes with a varint byte count, so one
 * message can be read from a stream that holds more data.
 */
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	[global::System.Serializable]
	public class CG_GSF_SUBMITSTUFF
  {
    public CG_GSF_SUBMITSTUFF() {}

    public static CG_GSF_SUBMITSTUFF Deserialize(Stream stream)
    {
      var instance = new CG_GSF_SUBMITSTUFF();
      Deserialize(stream, instance);
      return instance;
    }

    public static CG_GSF_SUBMITSTUFF DeserializeLengthDelimited(Stream stream)
    {
      var instance = new CG_GSF_SUBMITSTUFF();
      DeserializeLengthDelimited(stream, instance);
      return instance;
    }

    public static CG_GSF_SUBMITSTUFF DeserializeLength(Stream stream, int length)
    {
      var instance = new CG_GSF_SUBMITSTUFF();
      DeserializeLength(stream, length, instance);
      return instance;
    }

    public static CG_GSF_SUBMITSTUFF Deserialize(byte[] buffer)
    {
      var instance = new CG_GSF_SUBMITSTUFF();
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

    /// <summary>
    /// The given instance is reused, so an objID decoded from buffer replaces the old value, and an
    /// empty buffer leaves it unchanged.
    /// </summary>
    public static CG_GSF_SUBMITSTUFF Deserialize(byte[] buffer, CG_GSF_SUBMITSTUFF instance)
    {
      using (var ms = new MemoryStream(buffer))
      {
        Deserialize(ms, instance);
      }
      return instance;
    }

		/// <summary>
		/// An empty stream is valid input and returns the instance untouched, with has_objID still
		/// false on a new object.
		/// </summary>
		public static CG_GSF_SUBMITSTUFF Deserialize(Stream stream, CG_GSF_SUBMITSTUFF instance)
		{
      while (true)
      {
        int keytest = stream.ReadByte();
        if (keytest == -1)
        {
          break;
        }
        // Only byte 8 (field 1, varint) is handled directly; every other key, including field 1
        // with another wire type, goes through the skip path.
        switch (keytest)
        {
          case 8: instance.objID = (int)ProtocolParser.ReadUInt64(stream); break;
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

    public static CG_GSF_SUBMITSTUFF DeserializeLengthDelimited(Stream stream, CG_GSF_SUBMITSTUFF instance)
    {
      // The limit is the Position after the prefix plus the prefix value, so for the prefix 03 the
      // loop stops exactly three bytes later.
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
          // Data that ends before limit means the prefix promised more bytes than were sent.
          throw new System.IO.EndOfStreamException();
        }
        switch (keytest)
        {
          case 8: instance.objID = (int)ProtocolParser.ReadUInt64(stream); break;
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

    public static CG_GSF_SUBMITSTUFF DeserializeLength(Stream stream, int length, CG_GSF_SUBMITSTUFF instance)
    {
      // Passing a length of 0 returns at once without reading anything.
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
          case 8: instance.objID = (int)ProtocolParser.ReadUInt64(stream); break;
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
		/// Example: objID 300 becomes 08 AC 02, the key byte followed by the two-byte varint of
		/// 300.
		/// </summary>
		public static void Serialize(Stream stream, CG_GSF_SUBMITSTUFF instance)
		{
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.objID);
		}
		
		public static byte[] SerializeToBytes(CG_GSF_SUBMITSTUFF instance)
		{
      using (var ms = new MemoryStream())
      {
        Serialize(ms, instance);
        return ms.ToArray();
      }
		}

		/// <summary>
		/// With the example above the output is 03 08 AC 02.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_GSF_SUBMITSTUFF instance)
		{
			var data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}


		/// <summary>
		/// has_objID reflects only whether the setter ran, not whether the value differs from 0.
		/// </summary>
		private bool m_isHave_objID;
		private int m_objID;

    public bool has_objID
  {
    get{ return m_isHave_objID; }
  }
		public int objID
		{
			get
			{
				return m_objID;
			}
			set
			{
				m_objID = value;
				m_isHave_objID=true;
			}
		}

	}
}
