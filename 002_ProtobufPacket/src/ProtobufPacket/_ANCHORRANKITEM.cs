/*
 * Encodes and decodes a protocol buffers message with AnchorName, a length-delimited UTF-8 string
 * in field 1, and Score, a varint in field 2, using ProtocolParser. The three reading loops stop
 * at end of stream, at a varint length prefix, or at a length the caller gives. Each loop decodes
 * the two known key bytes directly and skips other fields. Serialize needs AnchorName to be
 * non-null and always writes both fields; SerializeLengthDelimited prefixes the body size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[Serializable]
	public class _ANCHORRANKITEM {
		public _ANCHORRANKITEM() {
		}
		
		/// <summary>
		/// The has flags turn true only through the setters, including when the decoder calls them;
		/// they are never cleared.
		/// </summary>
		private bool m_isHave_AnchorName = false;
		private string m_AnchorName = default(string);
		private bool m_isHave_Score = false;
		private int m_Score = default(int);
		
		public static _ANCHORRANKITEM Deserialize(Stream stream) {
			_ANCHORRANKITEM instance = new _ANCHORRANKITEM();
			return Deserialize(stream, instance);
		}
		
		public static _ANCHORRANKITEM DeserializeLengthDelimited(Stream stream)
		{
			_ANCHORRANKITEM instance = new _ANCHORRANKITEM();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static _ANCHORRANKITEM DeserializeLength(Stream stream, int length)
		{
			_ANCHORRANKITEM instance = new _ANCHORRANKITEM();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static _ANCHORRANKITEM Deserialize(byte[] buffer)
		{
			_ANCHORRANKITEM instance = new _ANCHORRANKITEM();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static _ANCHORRANKITEM Deserialize(byte[] buffer, _ANCHORRANKITEM instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// The loop runs until the stream ends; an empty stream leaves AnchorName null and Score 0.
		/// </summary>
		public static _ANCHORRANKITEM Deserialize(Stream stream, _ANCHORRANKITEM instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte==-1)
					break;
				
				// Key byte 10 is field 1 with wire type 2 (length-delimited), and 16 is field 2
				// with wire type 0 (varint).
				switch (keyByte)
				{
				//ANCHORNAME
				case 10:
					// ReadString reads a varint byte length followed by that many bytes, which are
					// decoded as text.
					instance.AnchorName = ProtocolParser.ReadString(stream);
					continue;
				//SCORE
				case 16:
					// The varint is cast to int, so only its low 32 bits are kept.
					instance.Score = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field) {
				case 0:
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				default:
					ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			
			return instance;
		}
		public static _ANCHORRANKITEM DeserializeLengthDelimited(Stream stream, _ANCHORRANKITEM instance)
		{
			// The prefix counts bytes from the current Position onward, and the sum is the offset
			// where the loop must stop.
			long length = ProtocolParser.ReadUInt32(stream);
			length+=stream.Position;
			while (true)
			{
				if (stream.Position >= length)
				{
					// A string or varint that ran past the end offset makes Position overshoot,
					// and this throws instead.
					if (stream.Position == length)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				//Stream do handle this, but out code not.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
				//ANCHORNAME
				case 10:
					instance.AnchorName = ProtocolParser.ReadString(stream);
					continue;
				//SCORE
				case 16:
					instance.Score = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field) {
				case 0:
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				default:
					ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			
			return instance;
		}
		public static _ANCHORRANKITEM DeserializeLength(Stream stream, int length, _ANCHORRANKITEM instance)
		{
			// With a caller-given length, the limit is still measured from the current Position.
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
				//Stream do handle this, but out code not.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
				//ANCHORNAME
				case 10:
					instance.AnchorName = ProtocolParser.ReadString(stream);
					continue;
				//SCORE
				case 16:
					instance.Score = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field) {
				case 0:
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				default:
					ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			
			return instance;
		}
		
		/// <summary>
		/// A fresh instance cannot be serialized until AnchorName has been set, because a null name
		/// throws here; an empty string is allowed.
		/// </summary>
		public static void Serialize(Stream stream, _ANCHORRANKITEM instance)
		{
			//ANCHORNAME
			if (instance.AnchorName == null)
				throw new ArgumentNullException("AnchorName", "Required by proto specification.");
			stream.WriteByte((byte)10);
			// The name is written as UTF-8 with a varint length prefix; for example, "ab" gives 0A
			// 02 61 62.
			ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.AnchorName));
			//SCORE
			stream.WriteByte((byte)16);
			// Score is always written, even if unset; a negative int is sign-extended to a 10-byte
			// varint.
			ProtocolParser.WriteUInt64(stream, (ulong)instance.Score);
		}
		
		public static byte[] SerializeToBytes(_ANCHORRANKITEM instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, _ANCHORRANKITEM instance)
		{
			// The body is serialized first so that its byte count can be written as the prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
		public bool has_AnchorName
		{
			get{ return m_isHave_AnchorName; }
		}
		/// <summary>
		/// ANCHORNAME = 1
		/// </summary>
		public string AnchorName
		{
			get{ return m_AnchorName; }
			// Assigning null still sets the has flag, but Serialize will then throw.
			set {
				m_AnchorName = value;
				m_isHave_AnchorName = true;
			}
		}
		public bool has_Score
		{
			get{ return m_isHave_Score; }
		}
		/// <summary>
		/// SCORE = 2
		/// </summary>
		public int Score
		{
			get{ return m_Score; }
			set {
				m_Score = value;
				m_isHave_Score = true;
			}
		}

	}
	
}
