
/*
 * Holds two optional integers, activenessValue as field 1 and activeAwardFlag as field 2, and
 * converts them to and from protocol buffers bytes through the SilentOrbit ProtocolParser helpers.
 * Each setter raises a presence flag that its has_ property reads. The Deserialize overloads share
 * three stream readers that differ only in where the message ends: at end of stream, after a
 * varint length prefix, or after a length the caller gives. Serialize writes both fields every
 * time, field 1 first, and the other serializers build on it.
 */
namespace ProtobufPacket
{
		[global::System.Serializable]
		public class GC_RET_ACTIVENESSINFO 
			{
			
				/// <summary>
				/// Each presence flag goes true only through its setter, including when
				/// deserialization calls it, and nothing in this class resets it.
				/// </summary>
				private bool m_isHave_activenessValue;
				private int m_activenessValue;
				
				private bool m_isHave_activeAwardFlag;
				private int m_activeAwardFlag;
			

				public bool has_activenessValue
				{
				    get{ return this.m_isHave_activenessValue;}
				}

				public int activenessValue
				{
				    get{ return this.m_activenessValue;}
				    set{ 
						this.m_activenessValue = value;
						this.m_isHave_activenessValue = true;
					}
				}

				public bool has_activeAwardFlag
				{
				    get{ return this.m_isHave_activeAwardFlag;}
				}

				public int activeAwardFlag
				{
				    get{ return this.m_activeAwardFlag;}
				    set{ 
						this.m_activeAwardFlag = value;
						this.m_isHave_activeAwardFlag = true;
					}
				}

				public GC_RET_ACTIVENESSINFO()
				{
				}
				public static GC_RET_ACTIVENESSINFO Deserialize(global::System.IO.Stream stream)
				{
					GC_RET_ACTIVENESSINFO instance = new GC_RET_ACTIVENESSINFO();
					GC_RET_ACTIVENESSINFO.Deserialize(stream, instance);
					return instance;
				}

				public static GC_RET_ACTIVENESSINFO DeserializeLengthDelimited(global::System.IO.Stream stream)
				{
					GC_RET_ACTIVENESSINFO instance = new GC_RET_ACTIVENESSINFO();
					GC_RET_ACTIVENESSINFO.DeserializeLengthDelimited(stream, instance);
					return instance;
				}

				public static GC_RET_ACTIVENESSINFO DeserializeLength(global::System.IO.Stream stream, int length)
				{
					GC_RET_ACTIVENESSINFO instance = new GC_RET_ACTIVENESSINFO();
					GC_RET_ACTIVENESSINFO.DeserializeLength(stream, length, instance);
					return instance;
				}

				public static GC_RET_ACTIVENESSINFO Deserialize(byte[] buffer)
				{
					GC_RET_ACTIVENESSINFO instance = new GC_RET_ACTIVENESSINFO();
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				/// <summary>
				/// Fills the given instance in place, so a field missing from the buffer keeps its
				/// earlier value and flag.
				/// </summary>
				public static GC_RET_ACTIVENESSINFO Deserialize(byte[] buffer, GC_RET_ACTIVENESSINFO instance)
				{
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				public static GC_RET_ACTIVENESSINFO Deserialize(global::System.IO.Stream stream, GC_RET_ACTIVENESSINFO instance)
				{
					while (true)
					{
						int keyByte = stream.ReadByte();
						if (keyByte == -1)
							break;
						
						
						switch (keyByte)
						{
							
							// Byte 8 is the varint key for field 1 and byte 16 the varint key for
							// field 2. Both fit in one byte, so they are matched before ReadKey
							// runs. Values are read as 64 bits and cast to int, which keeps the
							// low 32 bits, and a field that appears twice keeps its last value.
							case 8:
									
								instance.activenessValue = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							case 16:
									
								instance.activeAwardFlag = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							default:
							break;
						}
						
						
						// Keys other than 8 and 16 go through ReadKey, including field 1 or 2 sent
						// with a different wire type. Field 0 throws, and every other field is
						// skipped.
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

				public static GC_RET_ACTIVENESSINFO DeserializeLengthDelimited(global::System.IO.Stream stream, GC_RET_ACTIVENESSINFO instance)
				{
					// The limit is the stream Position just after the length prefix plus that
					// length, so the stream must support Position. For the bytes 05 08 96 01 10 01
					// starting at offset 0, the limit is 1 + 5 = 6.
					long limit = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
					limit += stream.Position;
					while (true)
					{
						if (stream.Position >= limit)
						{
							// Stopping exactly on the limit is the normal end. Going beyond it
							// means a varint or a skipped field ran over the stated length.
							if (stream.Position == limit)
								break;
							else
								throw new global::System.InvalidOperationException("Read past max limit");
						}
						int keyByte = stream.ReadByte();
						if (keyByte == -1)
							throw new global::System.IO.EndOfStreamException();
						
						
						switch (keyByte)
						{
							
							case 8:
									
								instance.activenessValue = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							case 16:
									
								instance.activeAwardFlag = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							default:
							break;
						}
						
						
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

				public static GC_RET_ACTIVENESSINFO DeserializeLength(global::System.IO.Stream stream, int length, GC_RET_ACTIVENESSINFO instance)
				{
					// Same loop as the length-delimited reader, but the caller gives the length,
					// so no prefix is read; a length of 0 returns the instance untouched.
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
						
						
						switch (keyByte)
						{
							
							case 8:
									
								instance.activenessValue = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							case 16:
									
								instance.activeAwardFlag = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							default:
							break;
						}
						
						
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

				public static void Serialize(global::System.IO.Stream stream, GC_RET_ACTIVENESSINFO instance)
				{
					
					// Presence flags are not checked, so unassigned fields go out as 0. Example:
					// activenessValue 150 and activeAwardFlag 1 give 08 96 01 10 01, because 150
					// needs two varint bytes.
					stream.WriteByte((byte)8);
					// A negative int is sign-extended by the cast to ulong and takes ten bytes;
					// the int cast in Deserialize restores the original value.
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.activenessValue);
						
					stream.WriteByte((byte)16);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.activeAwardFlag);
				}
				
				public static byte[] SerializeToBytes(GC_RET_ACTIVENESSINFO instance)
				{
					using (var ms = new global::System.IO.MemoryStream())
					{
						Serialize(ms, instance);
						return ms.ToArray();
					}
				}

				public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_RET_ACTIVENESSINFO instance)
				{
					// For the example above, data holds five bytes, so the stream receives 05
					// followed by those bytes.
					byte[] data = GC_RET_ACTIVENESSINFO.SerializeToBytes(instance);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
					stream.Write(data, 0, data.Length);
				}
			}
}
