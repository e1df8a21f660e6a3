
/*
 * Carries one optional integer, awardIndex, as a protocol buffers message and converts it to and
 * from bytes with the SilentOrbit ProtocolParser helpers. The setter stores the value and raises
 * the presence flag that has_awardIndex reports. Each Deserialize overload ends in one of three
 * stream readers, which differ only in where the message stops: at end of stream, after a varint
 * length prefix, or after a length the caller gives. Serialize writes field 1, and the byte-array
 * and length-delimited writers build on it.
 */
namespace ProtobufPacket
{
		[global::System.Serializable]
		public class CG_ASK_ACTIVENESSAWARD 
			{
			
				/// <summary>
				/// Goes true only through the awardIndex setter, including when deserialization
				/// calls it, and even for a value of 0; nothing in this class clears it.
				/// </summary>
				private bool m_isHave_awardIndex;
				private int m_awardIndex;
			

				public bool has_awardIndex
				{
				    get{ return this.m_isHave_awardIndex;}
				}

				public int awardIndex
				{
				    get{ return this.m_awardIndex;}
				    set{ 
						this.m_awardIndex = value;
						this.m_isHave_awardIndex = true;
					}
				}

				public CG_ASK_ACTIVENESSAWARD()
				{
				}
				public static CG_ASK_ACTIVENESSAWARD Deserialize(global::System.IO.Stream stream)
				{
					CG_ASK_ACTIVENESSAWARD instance = new CG_ASK_ACTIVENESSAWARD();
					CG_ASK_ACTIVENESSAWARD.Deserialize(stream, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSAWARD DeserializeLengthDelimited(global::System.IO.Stream stream)
				{
					CG_ASK_ACTIVENESSAWARD instance = new CG_ASK_ACTIVENESSAWARD();
					CG_ASK_ACTIVENESSAWARD.DeserializeLengthDelimited(stream, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSAWARD DeserializeLength(global::System.IO.Stream stream, int length)
				{
					CG_ASK_ACTIVENESSAWARD instance = new CG_ASK_ACTIVENESSAWARD();
					CG_ASK_ACTIVENESSAWARD.DeserializeLength(stream, length, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSAWARD Deserialize(byte[] buffer)
				{
					CG_ASK_ACTIVENESSAWARD instance = new CG_ASK_ACTIVENESSAWARD();
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				/// <summary>
				/// Fills the caller's instance rather than a new one, so a field absent from the
				/// buffer keeps its earlier value and presence flag.
				/// </summary>
				public static CG_ASK_ACTIVENESSAWARD Deserialize(byte[] buffer, CG_ASK_ACTIVENESSAWARD instance)
				{
					using (var ms = new global::System.IO.MemoryStream(buffer))
						Deserialize(ms, instance);
					return instance;
				}

				public static CG_ASK_ACTIVENESSAWARD Deserialize(global::System.IO.Stream stream, CG_ASK_ACTIVENESSAWARD instance)
				{
					// Reads until ReadByte returns -1, so everything left in the stream is taken
					// as this one message.
					while (true)
					{
						int keyByte = stream.ReadByte();
						if (keyByte == -1)
							break;
						
						
						switch (keyByte)
						{
							
							// Key byte 8 is field 1 with the varint wire type. The value is read
							// as 64 bits and cast to int, which keeps the low 32 bits, so -1,
							// written as nine 0xFF bytes and 0x01, reads back as -1. If field 1
							// appears more than once, the last value wins.
							case 8:
									
								instance.awardIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
								continue;
								
							
							default:
							break;
						}
						
						
						// Any other byte starts a full key that ReadKey completes. Field 0 is
						// invalid in protocol buffers, and any other field is skipped according to
						// its wire type.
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

				public static CG_ASK_ACTIVENESSAWARD DeserializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_ACTIVENESSAWARD instance)
				{
					// Reading Position needs a seekable stream. Example: a prefix of 02 at offset
					// 0 leaves Position at 1 and limit at 3, and the bytes 08 05 then end exactly
					// on 3.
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
						// Running out of data before the limit is an error here, not a normal end.
						if (keyByte == -1)
							throw new global::System.IO.EndOfStreamException();
						
						
						switch (keyByte)
						{
							
							case 8:
									
								instance.awardIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

				public static CG_ASK_ACTIVENESSAWARD DeserializeLength(global::System.IO.Stream stream, int length, CG_ASK_ACTIVENESSAWARD instance)
				{
					// A length of 0 returns the instance unchanged without reading anything.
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
									
								instance.awardIndex = (int)global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt64(stream);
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

				public static void Serialize(global::System.IO.Stream stream, CG_ASK_ACTIVENESSAWARD instance)
				{
					
					// The field is written whether or not has_awardIndex is set, so an unassigned
					// value goes out as 0. For example, awardIndex 3 becomes the bytes 08 03.
					stream.WriteByte((byte)8);
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt64(stream, (ulong)instance.awardIndex);
				}
				
				public static byte[] SerializeToBytes(CG_ASK_ACTIVENESSAWARD instance)
				{
					using (var ms = new global::System.IO.MemoryStream())
					{
						Serialize(ms, instance);
						return ms.ToArray();
					}
				}

				public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_ASK_ACTIVENESSAWARD instance)
				{
					byte[] data = CG_ASK_ACTIVENESSAWARD.SerializeToBytes(instance);
					// The varint length comes before the body, so awardIndex 3 yields 02 08 03,
					// which DeserializeLengthDelimited reads back.
					global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)data.Length);
					stream.Write(data, 0, data.Length);
				}
			}
}
