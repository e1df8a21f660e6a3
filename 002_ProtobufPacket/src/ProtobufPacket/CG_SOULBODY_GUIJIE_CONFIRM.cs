/*
 * A message with no fields of its own: every reader walks the protobuf keys and skips each field
 * it finds, and the writer emits an empty body. The overloads that take only a stream, a length or
 * a byte array create a fresh instance and hand off to three core readers. Those readers differ
 * only in where they stop: at the end of the stream, at a varint length prefix, or after a byte
 * count the caller gives. SerializeToBytes returns an empty array.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[global::System.Serializable]
	public class CG_SOULBODY_GUIJIE_CONFIRM {
		public CG_SOULBODY_GUIJIE_CONFIRM() {
		}


		public static CG_SOULBODY_GUIJIE_CONFIRM Deserialize(Stream stream){
			CG_SOULBODY_GUIJIE_CONFIRM instance = new CG_SOULBODY_GUIJIE_CONFIRM();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE_CONFIRM DeserializeLengthDelimited(Stream stream){
			CG_SOULBODY_GUIJIE_CONFIRM instance = new CG_SOULBODY_GUIJIE_CONFIRM();
			CG_SOULBODY_GUIJIE_CONFIRM.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE_CONFIRM DeserializeLength(Stream stream, int length){
			CG_SOULBODY_GUIJIE_CONFIRM instance = new CG_SOULBODY_GUIJIE_CONFIRM();
			CG_SOULBODY_GUIJIE_CONFIRM.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE_CONFIRM Deserialize(byte[] buffer){
			CG_SOULBODY_GUIJIE_CONFIRM instance = new CG_SOULBODY_GUIJIE_CONFIRM();
			// The MemoryStream wraps the caller's array and is disposed once parsing ends. An
			// empty array returns an instance at once, because the first ReadByte returns -1.
			using (var ms = new MemoryStream(buffer))
				CG_SOULBODY_GUIJIE_CONFIRM.Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE_CONFIRM Deserialize(byte[] buffer, CG_SOULBODY_GUIJIE_CONFIRM instance){
			using (var ms = new MemoryStream(buffer))
				CG_SOULBODY_GUIJIE_CONFIRM.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads until the stream ends, so the stream must hold this message and nothing after it.
		/// Any trailing bytes would be taken as more fields and skipped.
		/// </summary>
		public static CG_SOULBODY_GUIJIE_CONFIRM Deserialize(Stream stream, CG_SOULBODY_GUIJIE_CONFIRM instance) {
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								// Every key byte lands here because no field is declared. Field
								// number 0 is not valid in protobuf, so it aborts the parse; other
								// fields are skipped according to their wire type.
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		public static CG_SOULBODY_GUIJIE_CONFIRM DeserializeLengthDelimited(Stream stream, CG_SOULBODY_GUIJIE_CONFIRM instance) {
			// The varint prefix counts from the position just after it. For example, prefix byte 0
			// read at position 0 leaves position 1 and limit 1, so the loop exits at once. The
			// stream must support Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// Stopping exactly on the limit ends the read normally. Landing past it means a
				// skipped field ran over the declared length, and that throws.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}
		
		public static CG_SOULBODY_GUIJIE_CONFIRM DeserializeLength(Stream stream, int length, CG_SOULBODY_GUIJIE_CONFIRM instance) {
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		
		/// <summary>
		/// Writes no bytes, so SerializeLengthDelimited emits only the single byte 0 as its length
		/// prefix.
		/// </summary>
		public static void Serialize(Stream stream, CG_SOULBODY_GUIJIE_CONFIRM instance) {

		}
		
		public static byte[] SerializeToBytes(CG_SOULBODY_GUIJIE_CONFIRM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_SOULBODY_GUIJIE_CONFIRM instance)
		{
			byte[] protobuf = CG_SOULBODY_GUIJIE_CONFIRM.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	}
	
}
