/*
 * Encodes and decodes a server message with two optional int fields, SoundID as field 1 and
 * SoundType as field 2, in protocol buffers wire format. The Deserialize overloads differ only in
 * where the bytes come from and where reading stops, and all reach Read. Serialization layers
 * Serialize, then SerializeToBytes, then SerializeLengthDelimited, each wrapping the one before. A
 * field is written only when its has_ flag is set, which happens solely through its setter.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PLAY_SOUND_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PLAY_SOUND
	{
		private bool m_isHave_SoundID;
		private int m_SoundID;
		private bool m_isHave_SoundType;
		private int m_SoundType;

		public static GC_PLAY_SOUND Deserialize(Stream stream)
		{
			// With limit -1 reading stops only when ReadByte returns -1, so the stream must end
			// right after this message; bytes of a following message would be parsed as more
			// fields of this one.
			return Read(stream, -1, new GC_PLAY_SOUND());
		}

		public static GC_PLAY_SOUND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PLAY_SOUND());
		}

		public static GC_PLAY_SOUND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PLAY_SOUND());
		}

		public static GC_PLAY_SOUND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PLAY_SOUND());
		}

		public static GC_PLAY_SOUND Deserialize(byte[] buffer, GC_PLAY_SOUND instance)
		{
			// The MemoryStream spans the whole buffer, so the buffer must hold just this message
			// with no length prefix.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PLAY_SOUND Deserialize(Stream stream, GC_PLAY_SOUND instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PLAY_SOUND DeserializeLengthDelimited(Stream stream, GC_PLAY_SOUND instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PLAY_SOUND DeserializeLength(Stream stream, int length, GC_PLAY_SOUND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PLAY_SOUND Read(Stream stream, long limit, GC_PLAY_SOUND instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes is a normal end only in the unbounded mode; with a
					// limit it means the input was cut short.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Example: the bytes 08 05 10 02 set SoundID to 5 and SoundType to 2.
						instance.SoundID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.SoundType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PLAY_SOUND instance)
		{
			if (instance.has_SoundID)
			{
				stream.WriteByte(8);
				// An unset field costs nothing on the wire, while a field set to 0 still writes
				// its key and value, 08 00.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SoundID);
			}
			if (instance.has_SoundType)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SoundType);
			}
		}

		public static byte[] SerializeToBytes(GC_PLAY_SOUND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PLAY_SOUND instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_SoundID { get { return m_isHave_SoundID; } }
		public int SoundID { get { return m_SoundID; } set { m_SoundID = value; m_isHave_SoundID = true; } }
		public bool has_SoundType { get { return m_isHave_SoundType; } }
		public int SoundType { get { return m_SoundType; } set { m_SoundType = value; m_isHave_SoundType = true; } }
	}
}
