/*
 * Encodes and decodes a protocol buffers message with one varint field, RankType (field 1), using
 * ProtocolParser. Reading goes through three loops: one stops at end of stream, one at a varint
 * length prefix, and one at a length the caller gives. Every loop decodes key byte 8 directly and
 * skips other fields. Writing always emits the field, and the length-delimited writer prefixes the
 * body size.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[Serializable]
	public class CG_ANCHOR_RANKREQ {
		/// <summary>
		/// RankType is stored as a plain int. Neither the setter nor the decoder checks it against
		/// these members, so any int value passes through unchanged.
		/// </summary>
		public enum RANKTYPE : int {
			ANCHOR_DAY = 0,
			ANCHOR_MONTH = 1,
			ANCHOR_ALL = 2,
			PLAYER_DAY = 3,
			PLAYER_MONTH = 4,
			PLAYER_ALL = 5,
		}
		
		public CG_ANCHOR_RANKREQ() {
		}
		
		/// <summary>
		/// Set to true only by the RankType setter, which the decoder also calls; it is never
		/// reset.
		/// </summary>
		private bool m_isHave_RankType = false;
		private int m_RankType = default(int);
		
		/// <summary>
		/// Reads until the stream ends, so anything after this message in the same stream would be
		/// taken as more fields.
		/// </summary>
		public static CG_ANCHOR_RANKREQ Deserialize(Stream stream) {
			CG_ANCHOR_RANKREQ instance = new CG_ANCHOR_RANKREQ();
			return Deserialize(stream, instance);
		}
		
		public static CG_ANCHOR_RANKREQ DeserializeLengthDelimited(Stream stream)
		{
			CG_ANCHOR_RANKREQ instance = new CG_ANCHOR_RANKREQ();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static CG_ANCHOR_RANKREQ DeserializeLength(Stream stream, int length)
		{
			CG_ANCHOR_RANKREQ instance = new CG_ANCHOR_RANKREQ();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static CG_ANCHOR_RANKREQ Deserialize(byte[] buffer)
		{
			CG_ANCHOR_RANKREQ instance = new CG_ANCHOR_RANKREQ();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fills the given instance; if field 1 is absent, the instance keeps its earlier RankType.
		/// </summary>
		public static CG_ANCHOR_RANKREQ Deserialize(byte[] buffer, CG_ANCHOR_RANKREQ instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_ANCHOR_RANKREQ Deserialize(Stream stream, CG_ANCHOR_RANKREQ instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte==-1)
					break;
				
				// Key byte 8 is field 1 with wire type 0 (varint), matched without decoding a full
				// key.
				switch (keyByte)
				{
				//RANKTYPE
				case 8:
					// Only the low 32 bits of the varint are kept, in the default unchecked
					// context.
					instance.RankType = (int)ProtocolParser.ReadUInt64(stream);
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
		public static CG_ANCHOR_RANKREQ DeserializeLengthDelimited(Stream stream, CG_ANCHOR_RANKREQ instance)
		{
			// The stored value is a relative byte count; adding Position turns it into the end
			// offset used by the loop.
			long length = ProtocolParser.ReadUInt32(stream);
			length+=stream.Position;
			while (true)
			{
				if (stream.Position >= length)
				{
					if (stream.Position == length)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				}
				//Stream do handle this, but out code not.
				int keyByte = stream.ReadByte();
				// The stream ended before the prefixed length was reached, so the message is
				// incomplete.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
				switch (keyByte)
				{
				//RANKTYPE
				case 8:
					instance.RankType = (int)ProtocolParser.ReadUInt64(stream);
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
		public static CG_ANCHOR_RANKREQ DeserializeLength(Stream stream, int length, CG_ANCHOR_RANKREQ instance)
		{
			// A length of 0 makes the loop stop at once and leaves the instance unchanged.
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
				//RANKTYPE
				case 8:
					instance.RankType = (int)ProtocolParser.ReadUInt64(stream);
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
		/// The field is written even if it was never set, so a fresh instance gives 08 00, and
		/// RankType 4 gives 08 04.
		/// </summary>
		public static void Serialize(Stream stream, CG_ANCHOR_RANKREQ instance)
		{
			//RANKTYPE
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.RankType);
		}
		
		public static byte[] SerializeToBytes(CG_ANCHOR_RANKREQ instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_ANCHOR_RANKREQ instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
		public bool has_RankType
		{
			get{ return m_isHave_RankType; }
		}
		/// <summary>
		/// RANKTYPE = 1
		/// </summary>
		public int RankType
		{
			get{ return m_RankType; }
			set {
				m_RankType = value;
				m_isHave_RankType = true;
			}
		}

	}
	
}
