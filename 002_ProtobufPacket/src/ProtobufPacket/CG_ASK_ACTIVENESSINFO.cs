
/*
 * Defines a protocol buffers message with no fields, so the only thing it carries is the fact that
 * it was sent, yet it offers the same entry points as messages that have fields. Every Deserialize
 * overload ends in one of three readers that skip each key they meet. Serialize writes nothing, so
 * SerializeToBytes yields an empty array and SerializeLengthDelimited writes a single zero length
 * byte.
 */
namespace ProtobufPacket
{
		[global::System.Serializable]
		public class CG_ASK_ACTIVENESSINFO 
			{
			
			
				public CG_ASK_ACTIVENESSINFO()
				{
				}
				public static CG_ASK_ACTIVENESSINFO Deserialize(global::System.IO.Stream stream)
				{
					CG_ASK_ACTIVENESSINFO instance = new CG_ASK_ACTIVENESSINFO();
					CG_ASK_ACTIVENESSINFO.Deserialize(stream, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
				{
					CG_ASK_ACTIVENESSINFO instance = new CG_ASK_ACTIVENESSINFO();
					CG_ASK_ACTIVENESSINFO.DeserializeLengthDelimited(stream, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO DeserializeLength(global::System.IO.Stream stream, int length)
				{
					CG_ASK_ACTIVENESSINFO instance = new CG_ASK_ACTIVENESSINFO();
					CG_ASK_ACTIVENESSINFO.DeserializeLength(stream, length, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO Deserialize(byte[] buffer)
				{
					CG_ASK_ACTIVENESSINFO instance = new CG_ASK_ACTIVENESSINFO();
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				/// <summary>
				/// Returns the passed instance unchanged after consuming the buffer, since it has
				/// nothing to fill in.
				/// </summary>
				public static CG_ASK_ACTIVENESSINFO Deserialize(byte[] buffer, CG_ASK_ACTIVENESSINFO instance)
				{
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO Deserialize(global::System.IO.Stream stream, CG_ASK_ACTIVENESSINFO instance)
				{
					// Consumes keys until ReadByte returns -1; an empty stream returns at once.
					while (true)
					{
						int keyByte = stream.ReadByte();
						if (keyByte == -1)
							break;
						
						
						// Every key falls to the default branch. Field 0 throws, and any other
						// field is skipped by its wire type, so a sender that adds fields can
						// still be parsed.
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint _field = key.Field;
						switch (_field)
						{
							default:
							if (_field == 0)
								throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
							
							global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
							continue;
						}
					}
					
					
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_ACTIVENESSINFO instance)
				{
					// The usual input is the single byte 00 written by SerializeLengthDelimited,
					// which makes limit equal to the Position right after it and ends the loop
					// before any key is read. Reading Position needs a seekable stream.
					long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
					limit += stream.Position;
					while (true)
					{
						if (stream.Position >= limit)
						{
							if (stream.Position == limit)
								break;
							else
								throw new global::System.InvalidOperationException("Read past max limit");
						}
						int keyByte = stream.ReadByte();
						// Data ending before the declared length is an error here, not a normal
						// end.
						if (keyByte == -1)
							throw new global::System.IO.EndOfStreamException();
						
						
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint _field = key.Field;
						switch (_field)
						{
							default:
							if (_field == 0)
								throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
							
							global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
							continue;
						}
					}
					
					
					return instance;
				}

				public static CG_ASK_ACTIVENESSINFO DeserializeLength(global::System.IO.Stream stream, int length, CG_ASK_ACTIVENESSINFO instance)
				{
					// A length of 0 returns at once. A positive length skips every key in that
					// span and throws if a skipped value runs past it.
					long limit = stream.Position + length;
					while (true)
					{
						if (stream.Position >= limit)
						{
							if (stream.Position == limit)
								break;
							else
								throw new global::System.InvalidOperationException("Read past max limit");
						}
						int keyByte = stream.ReadByte();
						if (keyByte == -1)
							throw new global::System.IO.EndOfStreamException();
						
						
						var key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
						uint _field = key.Field;
						switch (_field)
						{
							default:
							if (_field == 0)
								throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
							
							global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
							continue;
						}
					}
					
					
					return instance;
				}

				/// <summary>
				/// Writes no bytes, since the message has no fields.
				/// </summary>
				public static void Serialize(global::System.IO.Stream stream, CG_ASK_ACTIVENESSINFO instance)
				{
				}
				
				public static byte[] SerializeToBytes(CG_ASK_ACTIVENESSINFO instance)
				{
					using (var ms = new global::System.IO.MemoryStream())
					{
						Serialize(ms, instance);
						return ms.ToArray();
					}
				}

				public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_ACTIVENESSINFO instance)
				{
					byte[] data = CG_ASK_ACTIVENESSINFO.SerializeToBytes(instance);
					// data.Length is 0 here because Serialize writes nothing, so this writes only
					// the varint 0.
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
					stream.Write(data, 0, data.Length);
				}
			}
}
