/*
 * Carries one optional integer, helpType, in protocol buffer field 1 as a varint, and reads and
 * writes it with SilentOrbit's ProtocolParser. The creating and byte-array overloads make a new
 * instance or a MemoryStream and hand off to one of three readers. Those readers stop at end of
 * stream, at a varint length prefix, or at a caller-given length. On the write side, Serialize
 * emits the field, SerializeToBytes collects it into an array, and SerializeLengthDelimited puts
 * the array's length in front. Assigning helpType, whether in code or while parsing, marks it
 * present.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace ProtobufPacket
{
	[Serializable]
	public class CG_HELPHELPHELPHELP
	{
		public CG_HELPHELPHELPHELP()
		{
		}
		
		/// <summary>
		/// Becomes true on the first assignment to helpType and stays true.
		/// </summary>
		private bool m_isHave_helpType;
		
		private int m_helpType;
		public static CG_HELPHELPHELPHELP Deserialize(Stream stream)
		{
			CG_HELPHELPHELPHELP instance = new CG_HELPHELPHELPHELP();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static CG_HELPHELPHELPHELP DeserializeLengthDelimited(Stream stream)
		{
			CG_HELPHELPHELPHELP instance = new CG_HELPHELPHELPHELP();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static CG_HELPHELPHELPHELP DeserializeLength(Stream stream, int length)
		{
			CG_HELPHELPHELPHELP instance = new CG_HELPHELPHELPHELP();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		
		public static CG_HELPHELPHELPHELP Deserialize(byte[] buffer)
		{
			CG_HELPHELPHELPHELP instance = new CG_HELPHELPHELPHELP();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// The supplied instance is filled in place. Values it already holds survive when the
		/// buffer lacks field 1.
		/// </summary>
		public static CG_HELPHELPHELPHELP Deserialize(byte[] buffer, CG_HELPHELPHELPHELP instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// There is no length bound, so parsing continues until ReadByte reports end of stream.
		/// Trailing bytes from another message would be read as fields of this one.
		/// </summary>
		public static CG_HELPHELPHELPHELP Deserialize(Stream stream, CG_HELPHELPHELPHELP instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Skips fields this message does not define, using the wire type in the
					// decoded key. It throws on field number 0, which valid protobuf data never
					// uses.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Byte 8 means field 1, varint. The cast keeps the low 32 bits, so a negative
					// helpType such as -2, written as a sign-extended 64-bit varint, returns as
					// -2.
					case 8:
						instance.helpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static CG_HELPHELPHELPHELP DeserializeLengthDelimited(Stream stream, CG_HELPHELPHELPHELP instance)
		{
			// Reads the varint length and turns it into an absolute end position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.helpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			// Reached when the last field's value ran past the declared length.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static CG_HELPHELPHELPHELP DeserializeLength(Stream stream, int length, CG_HELPHELPHELPHELP instance)
		{
			// The caller supplies the message length, for example from an outer frame, so no
			// prefix is consumed here.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.helpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static void Serialize(Stream stream, CG_HELPHELPHELPHELP instance)
		{
			// The field is always emitted, even if has_helpType is false; helpType 5 encodes as 08
			// 05.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.helpType);
		}
		
		public static byte[] SerializeToBytes(CG_HELPHELPHELPHELP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, CG_HELPHELPHELPHELP instance)
		{
			// The body must be complete before its length is known. With helpType 5 the stream
			// receives 02 08 05.
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		public bool has_helpType
		{
			get{ return m_isHave_helpType; }
		}
		
		public int helpType
		{
			get{ return m_helpType; }
			set{
				m_helpType = value;
				m_isHave_helpType = true;
			}
		}
	}
}
