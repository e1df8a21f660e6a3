/*
 * Encodes and decodes a protocol buffers message that has no fields. Serialize writes nothing, and
 * every Deserialize overload reads keys only to skip them. The overloads differ only in where
 * reading stops: at end of stream, at a varint length prefix, or at a length the caller gives. A
 * key with field number 0 throws in every loop.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[Serializable]
	public class CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE {
		public CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE() {
		}
		
		/// <summary>
		/// Reads to end of stream and returns an instance that carries no data; the main effect is
		/// to consume and check the bytes.
		/// </summary>
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE Deserialize(Stream stream) {
			CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance = new CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE();
			return Deserialize(stream, instance);
		}
		
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE DeserializeLengthDelimited(Stream stream)
		{
			CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance = new CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE DeserializeLength(Stream stream, int length)
		{
			CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance = new CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE Deserialize(byte[] buffer)
		{
			CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance = new CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE Deserialize(byte[] buffer, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE Deserialize(Stream stream, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			while(true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte==-1)
					break;
				
				// No field is known here, so every key goes through ReadKey and is then skipped or
				// rejected.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field) {
				case 0:
					// Field number 0 is not allowed in protobuf keys, so it is taken as a sign
					// that the stream is out of step.
					throw new System.Exception("Invalid field id: 0, something went wrong in the stream");
				default:
					// SkipKey uses the key's wire type to move past its value, so extra fields
					// sent by a newer peer are tolerated.
					ProtocolParser.SkipKey(stream, key);
					break;
				}
			}
			
			return instance;
		}
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE DeserializeLengthDelimited(Stream stream, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			// A varint count of 0, which is what this type writes, makes the loop stop at once.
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
				// Reached only when the stream ends before the prefixed byte count has been
				// consumed.
				if (keyByte == -1)
					throw new EndOfStreamException();
				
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
		public static CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE DeserializeLength(Stream stream, int length, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			// The limit is absolute, so reading starts from the stream's current Position.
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
		/// Nothing is written, so the serialized body is zero bytes long.
		/// </summary>
		public static void Serialize(Stream stream, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
		}
		
		public static byte[] SerializeToBytes(CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// This always returns an empty array.
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_CANCEL_CHANGE_TO_BIGWORLD_QUEUE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With an empty body, this writes a single 00 length byte and then nothing else.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		

	}
	
}
