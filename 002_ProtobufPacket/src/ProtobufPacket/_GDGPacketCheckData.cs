/*
 * Reads and writes a protobuf message whose fields are all ignored. Every read path walks the keys
 * and skips each value, and Serialize writes nothing. The single-argument overloads create a fresh
 * instance and hand it to the overloads that take one. The length-delimited forms first read or
 * write a length prefix, and the bounded read stops exactly at that length.
 */
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// The check block carried as field 1 of the GD/DG server messages (GD_SAVE_OVERSEASORDER,
	/// DG_LOAD_OVERSEASORDER_RESULT, GD_LOAD_FAMILY). The client reads none of its fields, so it
	/// declares none: reading skips whatever arrives and writing gives zero bytes.
	/// </summary>
	[global::System.Serializable]
	public class _GDGPacketCheckData
	{
		public static _GDGPacketCheckData Deserialize(global::System.IO.Stream stream)
		{
			_GDGPacketCheckData instance = new _GDGPacketCheckData();
			Deserialize(stream, instance);
			return instance;
		}

		public static _GDGPacketCheckData DeserializeLengthDelimited(global::System.IO.Stream stream)
		{
			_GDGPacketCheckData instance = new _GDGPacketCheckData();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}

		public static _GDGPacketCheckData DeserializeLength(global::System.IO.Stream stream, int length)
		{
			_GDGPacketCheckData instance = new _GDGPacketCheckData();
			DeserializeLength(stream, length, instance);
			return instance;
		}

		public static _GDGPacketCheckData Deserialize(byte[] buffer)
		{
			_GDGPacketCheckData instance = new _GDGPacketCheckData();
			using (var ms = new global::System.IO.MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		public static _GDGPacketCheckData Deserialize(global::System.IO.Stream stream, _GDGPacketCheckData instance)
		{
			// With no bound, reaching the end of the stream at a key boundary is the normal stop,
			// so an empty stream returns the instance untouched.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				// Field number 0 is not valid in protobuf, so a zero here means the stream is
				// misaligned or corrupt.
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				// SkipKey uses the wire type carried in the key to consume the value, which leaves
				// the stream on the next key.
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static _GDGPacketCheckData DeserializeLengthDelimited(global::System.IO.Stream stream, _GDGPacketCheckData instance)
		{
			long length = (long)ProtocolParser.ReadUInt32(stream);
			return DeserializeLength(stream, (int)length, instance);
		}

		public static _GDGPacketCheckData DeserializeLength(global::System.IO.Stream stream, int length, _GDGPacketCheckData instance)
		{
			// The bound is absolute: with Position 10 and length 4 the loop stops at 14, and it
			// throws if a skipped value carried it to 15 or beyond.
			long endPosition = stream.Position + length;
			while (true)
			{
				if (stream.Position >= endPosition)
				{
					if (stream.Position == endPosition)
						break;
					else
						throw new global::System.InvalidOperationException("Read past max limit");
				}
				int keyByte = stream.ReadByte();
				// Unlike the unbounded read, running out of bytes before the bound is an error.
				if (keyByte == -1)
					throw new global::System.IO.EndOfStreamException();
				var key = ProtocolParser.ReadKey((byte)keyByte, stream);
				if (key.Field == 0)
					throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
				ProtocolParser.SkipKey(stream, key);
			}
			return instance;
		}

		public static void Serialize(global::System.IO.Stream stream, _GDGPacketCheckData instance)
		{
		}

		public static byte[] SerializeToBytes(_GDGPacketCheckData instance)
		{
			using (var ms = new global::System.IO.MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(global::System.IO.Stream stream, _GDGPacketCheckData instance)
		{
			// Serialize writes nothing, so this buffer is empty and the output is a zero length
			// prefix with no body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
