/*
 * Defines a message with no fields of its own. Every deserialize overload reads the input key by
 * key and discards each value, and Serialize produces no bytes. The convenience overloads create a
 * fresh instance, or wrap a byte array in a MemoryStream, and then call the stream-based
 * Deserialize; the length-prefixed overload hands its varint prefix to DeserializeLength as a byte
 * budget. On the write side, SerializeToBytes and SerializeLengthDelimited both go through the
 * empty Serialize.
 */
namespace ProtobufPacket
{
	[global::System.Serializable]
	public class GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN
	{
		public GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN()
		{
		}

		#region Deserialize
		
		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN Deserialize(global::System.IO.Stream stream)
		{
			GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance = new GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN();
			Deserialize(stream, instance);
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance = new GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN DeserializeLength(global::System.IO.Stream stream, int length)
		{
			GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance = new GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN Deserialize(byte[] buffer)
		{
			GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance = new GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN();
			// The using block disposes the MemoryStream wrapper once parsing returns; the instance
			// keeps no reference to it.
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN Deserialize(byte[] buffer, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN Deserialize(global::System.IO.Stream stream, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			// This overload has no byte budget, so it consumes everything left in the stream,
			// including bytes that belong to anything after this message.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not valid protobuf, so the stream is treated as corrupt or
				// misaligned rather than skipped.
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				// With no known fields, every key goes to SkipKey, which steps over the value by
				// its wire type; e.g. key byte 8 (field 1, varint) consumes one varint.
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN DeserializeLengthDelimited(global::System.IO.Stream stream, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			long length = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN DeserializeLength(global::System.IO.Stream stream, int length, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			// The budget is an absolute position, so the stream must report Position. With length
			// 0 the loop exits at once and the instance comes back untouched.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					// Landing exactly on endPosition ends the message. Overshooting means the last
					// skipped value crossed the budget, and that is reported as an error.
					if (stream.Position == endPosition)
						break;
					else throw new global::System.InvalidOperationException("Read past max limit");
				}

				int keyByte = stream.ReadByte();
				// Inside a budget, an early end of stream is an error, unlike the unbounded
				// overload, which stops quietly.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				
				global::SilentOrbit.ProtocolBuffers.Key key = global::SilentOrbit.ProtocolBuffers.ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				
				global::SilentOrbit.ProtocolBuffers.ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}
		#endregion

		#region Serialize

		/// <summary>
		/// Writes no bytes, so SerializeToBytes returns an empty array.
		/// </summary>
		public static void Serialize(global::System.IO.Stream stream, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
		}
		
		public static byte[] SerializeToBytes(GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_MASTER_PROAPPRENTICE_ADD_TOAPPREN instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Here buffer.Length is 0, so the output is the single varint byte 0, which
			// DeserializeLengthDelimited reads back as a zero budget.
			global::SilentOrbit.ProtocolBuffers.ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		#endregion

	}
	
}
