/*
 * Moves two optional integers, soulbodyindex and attrindex, between protobuf bytes and an object.
 * Each property setter raises a has_ flag, so after a read a field counts as present only if its
 * key appeared in the input. The short overloads create an instance and delegate to three core
 * readers. Those readers share one field switch and differ only in where they stop: at the end of
 * the stream, at a varint length prefix, or after a given length. Serialize writes both fields
 * unconditionally, and the byte-array and length-delimited writers build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[global::System.Serializable]
	public class CG_SOULBODY_YINGBIAN {
		public CG_SOULBODY_YINGBIAN() {
		}
		
		/// <summary>
		/// Presence flag for soulbodyindex. Only the setter turns it on, so a field that was never
		/// read or set reads as 0 with has_soulbodyindex false.
		/// </summary>
		private bool m_isHave_soulbodyindex;
		private int m_soulbodyindex;
		public bool has_soulbodyindex{ get{ return m_isHave_soulbodyindex; } }
		public int soulbodyindex {
			get {
				return m_soulbodyindex;
			}
			set{
				m_soulbodyindex = value;
				m_isHave_soulbodyindex = true;
			}
		}

		private bool m_isHave_attrindex;
		private int m_attrindex;
		public bool has_attrindex{ get{ return m_isHave_attrindex; } }
		public int attrindex {
			get {
				return m_attrindex;
			}
			set{
				m_attrindex = value;
				m_isHave_attrindex = true;
			}
		}


		public static CG_SOULBODY_YINGBIAN Deserialize(Stream stream){
			CG_SOULBODY_YINGBIAN instance = new CG_SOULBODY_YINGBIAN();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_YINGBIAN DeserializeLengthDelimited(Stream stream){
			CG_SOULBODY_YINGBIAN instance = new CG_SOULBODY_YINGBIAN();
			CG_SOULBODY_YINGBIAN.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static CG_SOULBODY_YINGBIAN DeserializeLength(Stream stream, int length){
			CG_SOULBODY_YINGBIAN instance = new CG_SOULBODY_YINGBIAN();
			CG_SOULBODY_YINGBIAN.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static CG_SOULBODY_YINGBIAN Deserialize(byte[] buffer){
			CG_SOULBODY_YINGBIAN instance = new CG_SOULBODY_YINGBIAN();
			using (var ms = new MemoryStream(buffer))
				CG_SOULBODY_YINGBIAN.Deserialize(ms, instance);
			return instance;
		}
		
		public static CG_SOULBODY_YINGBIAN Deserialize(byte[] buffer, CG_SOULBODY_YINGBIAN instance){
			using (var ms = new MemoryStream(buffer))
				CG_SOULBODY_YINGBIAN.Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Works on the instance passed in. Reading into an object that already holds values
		/// overwrites only the fields present in the input; the rest, and their flags, stay as they
		/// were.
		/// </summary>
		public static CG_SOULBODY_YINGBIAN Deserialize(Stream stream, CG_SOULBODY_YINGBIAN instance) {
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Key byte 8 is field 1 with wire type 0 (varint), and 16 is field 2 varint.
					// The varint is read as 64 bits and truncated to int, so a negative int
					// written as a ten-byte varint reads back as the same negative value.
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.attrindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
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

		public static CG_SOULBODY_YINGBIAN DeserializeLengthDelimited(Stream stream, CG_SOULBODY_YINGBIAN instance) {
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				// A stream that ends inside the declared length throws EndOfStreamException,
				// whereas the plain reader simply stops at the end of the stream.
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.attrindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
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
		
		public static CG_SOULBODY_YINGBIAN DeserializeLength(Stream stream, int length, CG_SOULBODY_YINGBIAN instance) {
			// The caller supplies the body length, and the body starts at the current position.
			// For example, position 10 with length 4 stops the loop at 14.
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
					case 8:
						instance.soulbodyindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.attrindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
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
		/// Both fields are written even when their has_ flag is false. soulbodyindex 2 and
		/// attrindex 300 give 08 02 10 AC 02, and an empty instance gives 08 00 10 00.
		/// </summary>
		public static void Serialize(Stream stream, CG_SOULBODY_YINGBIAN instance) {
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.soulbodyindex);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.attrindex);
		}
		
		public static byte[] SerializeToBytes(CG_SOULBODY_YINGBIAN instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_SOULBODY_YINGBIAN instance)
		{
			// The body is built in memory first because its length has to be written before it on
			// the stream.
			byte[] protobuf = CG_SOULBODY_YINGBIAN.SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	}
	
}
