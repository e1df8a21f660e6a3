/*
 * Encodes and decodes a protocol buffers message with two varint fields, RoomId (field 1) and
 * SubRoomId (field 2), using the SilentOrbit ProtocolParser helpers. Each Deserialize overload
 * ends in one of three loops: until end of stream, until a length read from a varint prefix, or
 * until a length the caller gives. Each loop reads a key, decodes the known fields directly and
 * skips any other field. Serialize always writes both fields, and SerializeLengthDelimited builds
 * the body in memory first so it can prefix the body's byte count.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[Serializable]
	public class CG_ANCHOR_ENTERROOM {
		public CG_ANCHOR_ENTERROOM() {
		}
		
		/// <summary>
		/// Each has flag turns true when the matching setter runs and is never reset, so it shows
		/// whether a value was assigned, not whether it differs from 0.
		/// </summary>
		private bool m_isHave_RoomId = false;
		private int m_RoomId = default(int);
		private bool m_isHave_SubRoomId = false;
		private int m_SubRoomId = default(int);
		
		/// <summary>
		/// Reads until ReadByte returns -1, so the stream must end where the message ends; an empty
		/// stream gives both fields 0 and no has flags set.
		/// </summary>
		public static CG_ANCHOR_ENTERROOM Deserialize(Stream stream) {
			CG_ANCHOR_ENTERROOM instance = new CG_ANCHOR_ENTERROOM();
			return Deserialize(stream, instance);
		}
		
		public static CG_ANCHOR_ENTERROOM DeserializeLengthDelimited(Stream stream)
		{
			CG_ANCHOR_ENTERROOM instance = new CG_ANCHOR_ENTERROOM();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static CG_ANCHOR_ENTERROOM DeserializeLength(Stream stream, int length)
		{
			CG_ANCHOR_ENTERROOM instance = new CG_ANCHOR_ENTERROOM();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static CG_ANCHOR_ENTERROOM Deserialize(byte[] buffer)
		{
			CG_ANCHOR_ENTERROOM instance = new CG_ANCHOR_ENTERROOM();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Decodes into the given instance. Fields absent from the buffer keep their earlier values
		/// and has flags.
		/// </summary>
		public static CG_ANCHOR_ENTERROOM Deserialize(byte[] buffer, CG_ANCHOR_ENTERROOM instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_ANCHOR_ENTERROOM Deserialize(Stream stream, CG_ANCHOR_ENTERROOM instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte==-1)
					break;
				
				// One-byte keys are matched whole, using the protobuf key layout field << 3 | wire
				// type: 8 is field 1 as a varint and 16 is field 2 as a varint.
				switch (keyByte)
				{
				//ROOMID
				case 8:
					// The 64-bit varint is cast to int, keeping only the low 32 bits in the
					// default unchecked context, so a negative value written as a 10-byte varint
					// reads back as the same int.
					instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				//SUBROOMID
				case 16:
					instance.SubRoomId = (int)ProtocolParser.ReadUInt64(stream);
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
		public static CG_ANCHOR_ENTERROOM DeserializeLengthDelimited(Stream stream, CG_ANCHOR_ENTERROOM instance)
		{
			// The varint byte count plus the current Position gives an absolute end offset, so the
			// stream must support Position.
			long length = ProtocolParser.ReadUInt32(stream);
			length+=stream.Position;
			while (true)
			{
				if (stream.Position >= length)
				{
					// Ending past the limit means a field ran over the prefixed length, so it
					// throws rather than consume bytes that follow the message.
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
				//ROOMID
				case 8:
					instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				//SUBROOMID
				case 16:
					instance.SubRoomId = (int)ProtocolParser.ReadUInt64(stream);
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
		public static CG_ANCHOR_ENTERROOM DeserializeLength(Stream stream, int length, CG_ANCHOR_ENTERROOM instance)
		{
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
				//ROOMID
				case 8:
					instance.RoomId = (int)ProtocolParser.ReadUInt64(stream);
					continue;
				//SUBROOMID
				case 16:
					instance.SubRoomId = (int)ProtocolParser.ReadUInt64(stream);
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
		/// Writes both fields even when their has flags are false; for example, RoomId 300 and
		/// SubRoomId 0 give the bytes 08 AC 02 10 00.
		/// </summary>
		public static void Serialize(Stream stream, CG_ANCHOR_ENTERROOM instance)
		{
			//ROOMID
			stream.WriteByte((byte)8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.RoomId);
			//SUBROOMID
			stream.WriteByte((byte)16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.SubRoomId);
		}
		
		public static byte[] SerializeToBytes(CG_ANCHOR_ENTERROOM instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_ANCHOR_ENTERROOM instance)
		{
			// The body is built as a byte array first because its length has to be written before
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		
		
		public bool has_RoomId
		{
			get{ return m_isHave_RoomId; }
		}
		/// <summary>
		/// ROOMID = 1
		/// </summary>
		public int RoomId
		{
			get{ return m_RoomId; }
			set {
				m_RoomId = value;
				m_isHave_RoomId = true;
			}
		}
		public bool has_SubRoomId
		{
			get{ return m_isHave_SubRoomId; }
		}
		/// <summary>
		/// SUBROOMID = 2
		/// </summary>
		public int SubRoomId
		{
			get{ return m_SubRoomId; }
			set {
				m_SubRoomId = value;
				m_isHave_SubRoomId = true;
			}
		}

	}
	
}
