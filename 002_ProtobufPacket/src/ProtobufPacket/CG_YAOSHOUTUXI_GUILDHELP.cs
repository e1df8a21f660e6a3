/*
 * Models a message with no fields: every reader parses and discards each key it meets, and
 * Serialize writes nothing. The reader overloads keep the same three forms as the other messages,
 * reading to end of stream, to a varint length prefix, or to a caller-given length. Because of
 * that, incoming bytes are still checked for a nonzero field number and, in the bounded readers,
 * for ending exactly at the limit. SerializeToBytes returns an empty array and
 * SerializeLengthDelimited emits just a zero length.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace ProtobufPacket
{
	[Serializable]
	public class CG_YAOSHOUTUXI_GUILDHELP
	{
		public CG_YAOSHOUTUXI_GUILDHELP()
		{
		}
		
		
		public static CG_YAOSHOUTUXI_GUILDHELP Deserialize(Stream stream)
		{
			CG_YAOSHOUTUXI_GUILDHELP instance = new CG_YAOSHOUTUXI_GUILDHELP();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static CG_YAOSHOUTUXI_GUILDHELP DeserializeLengthDelimited(Stream stream)
		{
			CG_YAOSHOUTUXI_GUILDHELP instance = new CG_YAOSHOUTUXI_GUILDHELP();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static CG_YAOSHOUTUXI_GUILDHELP DeserializeLength(Stream stream, int length)
		{
			CG_YAOSHOUTUXI_GUILDHELP instance = new CG_YAOSHOUTUXI_GUILDHELP();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		
		public static CG_YAOSHOUTUXI_GUILDHELP Deserialize(byte[] buffer)
		{
			CG_YAOSHOUTUXI_GUILDHELP instance = new CG_YAOSHOUTUXI_GUILDHELP();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// The given instance is returned as is, since there is nothing to fill in.
		/// </summary>
		public static CG_YAOSHOUTUXI_GUILDHELP Deserialize(byte[] buffer, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// The message has no fields, so any bytes present are treated as unknown fields and
		/// skipped until end of stream. An empty stream returns at once.
		/// </summary>
		public static CG_YAOSHOUTUXI_GUILDHELP Deserialize(Stream stream, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// ReadKey decodes the full key, including multi-byte ones, and SkipKey moves
					// past its value according to the wire type. A field number of 0 throws.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static CG_YAOSHOUTUXI_GUILDHELP DeserializeLengthDelimited(Stream stream, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			// With the prefix 0 that SerializeLengthDelimited writes, limit equals the current
			// position and the loop body never runs.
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
				}
			}
			
			// Throws if a skipped value extended beyond the declared length.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static CG_YAOSHOUTUXI_GUILDHELP DeserializeLength(Stream stream, int length, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			// Only the caller's length bounds the skipping here, and a length of 0 consumes
			// nothing.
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
				}
			}
			
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// An empty body is a valid protobuf encoding of a message with no set fields.
		/// </summary>
		public static void Serialize(Stream stream, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
		}
		
		public static byte[] SerializeToBytes(CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// The data array is empty, so the only byte written is the length prefix 00.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_YAOSHOUTUXI_GUILDHELP instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
	}
}
