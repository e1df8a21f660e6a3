/*
 * An empty message type: decoding steps over every field it finds and stores none of them, and
 * encoding produces an empty body. Callers pick a decode entry point by framing. The plain stream
 * overloads read to end of stream, the DeserializeLength overloads read a known byte count, and
 * the DeserializeLengthDelimited overloads first read that count from the stream. All of them end
 * in the two instance-taking loops. SerializeLengthDelimited goes through SerializeToBytes, which
 * calls Serialize on a MemoryStream.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{	
	[global::System.Serializable]
	public class CG_FAMILYUNION_INVITE
	{


		public CG_FAMILYUNION_INVITE()
		{

		}

		// Deserialize methods

		public static CG_FAMILYUNION_INVITE Deserialize(global::System.IO.Stream stream)
		{
			CG_FAMILYUNION_INVITE instance = new CG_FAMILYUNION_INVITE();
			Deserialize(stream, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			CG_FAMILYUNION_INVITE instance = new CG_FAMILYUNION_INVITE();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE DeserializeLength(global::System.IO.Stream stream, int length)
		{
			CG_FAMILYUNION_INVITE instance = new CG_FAMILYUNION_INVITE();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE Deserialize(byte[] buffer)
		{
			CG_FAMILYUNION_INVITE instance = new CG_FAMILYUNION_INVITE();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static CG_FAMILYUNION_INVITE Deserialize(byte[] buffer, CG_FAMILYUNION_INVITE instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// There is no end marker in the body, so the loop relies on end of stream. Any bytes after
		/// this message in the same stream are treated as more fields of it. Field number 0 signals
		/// a corrupt key and throws.
		/// </summary>
		public static CG_FAMILYUNION_INVITE Deserialize(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static CG_FAMILYUNION_INVITE DeserializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE instance)
		{
			// The prefix is a varint read as an unsigned 32-bit value. The bytes that follow it
			// are handed to DeserializeLength as the message body.
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static CG_FAMILYUNION_INVITE DeserializeLength(global::System.IO.Stream stream, int length, CG_FAMILYUNION_INVITE instance)
		{
			// Bounded variant: it requires a readable Position and finishes only when the position
			// lands exactly on start + length. Overrunning that end throws
			// InvalidOperationException.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
                    {
						break;
                    }
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		
		/// <summary>
		/// Empty body, so the serialized form is zero bytes and its length-delimited form is a
		/// single length byte of 0.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE instance)
		{
        }

		public static byte[] SerializeToBytes(CG_FAMILYUNION_INVITE instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(global::System.IO.Stream stream, CG_FAMILYUNION_INVITE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
	
}
