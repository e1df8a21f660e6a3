/*
 * Holds one message with a single optional integer, askSceneClassId, carried as protocol buffer
 * field 1 in varint form, and converts it to and from bytes through SilentOrbit's ProtocolParser.
 * The overloads that create an instance or wrap a byte array in a MemoryStream all hand off to one
 * of three stream readers. The readers differ only in where they stop: at end of stream, at a
 * varint length prefix, or at a byte count the caller gives. Writing runs from Serialize, through
 * SerializeToBytes to buffer the body, to SerializeLengthDelimited to add the prefix.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace ProtobufPacket
{
	[Serializable]
	public class CG_ASK_ELITENPCCREATECD
	{
		public CG_ASK_ELITENPCCREATECD()
		{
		}
		
		/// <summary>
		/// Only the askSceneClassId setter sets this flag, including when a reader assigns the
		/// field, and nothing clears it.
		/// </summary>
		private bool m_isHave_askSceneClassId;
		
		private int m_askSceneClassId;
		public static CG_ASK_ELITENPCCREATECD Deserialize(Stream stream)
		{
			CG_ASK_ELITENPCCREATECD instance = new CG_ASK_ELITENPCCREATECD();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static CG_ASK_ELITENPCCREATECD DeserializeLengthDelimited(Stream stream)
		{
			CG_ASK_ELITENPCCREATECD instance = new CG_ASK_ELITENPCCREATECD();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static CG_ASK_ELITENPCCREATECD DeserializeLength(Stream stream, int length)
		{
			CG_ASK_ELITENPCCREATECD instance = new CG_ASK_ELITENPCCREATECD();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		
		public static CG_ASK_ELITENPCCREATECD Deserialize(byte[] buffer)
		{
			CG_ASK_ELITENPCCREATECD instance = new CG_ASK_ELITENPCCREATECD();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Parses into an existing instance, so if the buffer holds no field 1 the instance keeps
		/// its previous value and flag.
		/// </summary>
		public static CG_ASK_ELITENPCCREATECD Deserialize(byte[] buffer, CG_ASK_ELITENPCCREATECD instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Reads key bytes until ReadByte returns -1, so everything left in the stream is treated
		/// as one message. An empty stream leaves the instance untouched. If field 1 appears twice,
		/// the later value wins.
		/// </summary>
		public static CG_ASK_ELITENPCCREATECD Deserialize(Stream stream, CG_ASK_ELITENPCCREATECD instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Any first byte other than 8 goes here, including multi-byte keys of higher
					// field numbers. ReadKey decodes the whole key and SkipKey passes its value by
					// wire type, so unknown fields are tolerated. A field number of 0 is never
					// valid protobuf.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Key 8 is field 1 with wire type 0 (1 << 3 | 0). The 64-bit varint is
					// truncated to int, which undoes the sign extension done in Serialize, so -1
					// written as a ten-byte varint reads back as -1.
					case 8:
						instance.askSceneClassId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static CG_ASK_ELITENPCCREATECD DeserializeLengthDelimited(Stream stream, CG_ASK_ELITENPCCREATECD instance)
		{
			// The prefix is a varint byte count. Adding the position just after it gives the
			// absolute end of this message.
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
						instance.askSceneClassId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			// A value that straddles the limit leaves the loop with Position beyond limit. That
			// case is rejected here instead of letting the message consume the next one's bytes.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		/// <summary>
		/// Runs the same bounded loop as the length-delimited reader, but the count comes from the
		/// caller and no prefix is read. A length of 0 reads nothing.
		/// </summary>
		public static CG_ASK_ELITENPCCREATECD DeserializeLength(Stream stream, int length, CG_ASK_ELITENPCCREATECD instance)
		{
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
						instance.askSceneClassId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static void Serialize(Stream stream, CG_ASK_ELITENPCCREATECD instance)
		{
			// Field 1 is written whether or not has_askSceneClassId is set. An unset instance
			// therefore encodes as 08 00 and reads back with the flag set to true.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.askSceneClassId);
		}
		
		public static byte[] SerializeToBytes(CG_ASK_ELITENPCCREATECD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Serializes into a temporary buffer first because the length has to precede the body. For
		/// askSceneClassId 300 the body is 08 AC 02, so the output is 03 08 AC 02.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_ASK_ELITENPCCREATECD instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		public bool has_askSceneClassId
		{
			get{ return m_isHave_askSceneClassId; }
		}
		
		public int askSceneClassId
		{
			get{ return m_askSceneClassId; }
			set{
				m_askSceneClassId = value;
				m_isHave_askSceneClassId = true;
			}
		}
	}
}
