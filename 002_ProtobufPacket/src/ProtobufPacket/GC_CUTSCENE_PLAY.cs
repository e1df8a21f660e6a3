/*
 * Converts a message that carries one integer, field 1, between a class instance and protocol
 * buffer wire bytes. Every Deserialize overload routes to Read, which fills the instance until the
 * stream ends or a byte limit is met. Serialize writes the field only after its setter has run,
 * whether the caller or Read called it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CUTSCENE_PLAY_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CUTSCENE_PLAY
	{
		/// <summary>
		/// Set to true by the cutSceneID setter, including when Read assigns it; Serialize writes
		/// field 1 only when this is true.
		/// </summary>
		private bool m_isHave_cutSceneID;
		private int m_cutSceneID;

		public static GC_CUTSCENE_PLAY Deserialize(Stream stream)
		{
			// Reads to end of stream, so any bytes after the message would be parsed as more keys.
			return Read(stream, -1, new GC_CUTSCENE_PLAY());
		}

		public static GC_CUTSCENE_PLAY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CUTSCENE_PLAY());
		}

		public static GC_CUTSCENE_PLAY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CUTSCENE_PLAY());
		}

		public static GC_CUTSCENE_PLAY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CUTSCENE_PLAY());
		}

		public static GC_CUTSCENE_PLAY Deserialize(byte[] buffer, GC_CUTSCENE_PLAY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CUTSCENE_PLAY Deserialize(Stream stream, GC_CUTSCENE_PLAY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CUTSCENE_PLAY DeserializeLengthDelimited(Stream stream, GC_CUTSCENE_PLAY instance)
		{
			// The varint prefix fixes where this message ends; Read then throws unless parsing
			// stops exactly there.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CUTSCENE_PLAY DeserializeLength(Stream stream, int length, GC_CUTSCENE_PLAY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CUTSCENE_PLAY Read(Stream stream, long limit, GC_CUTSCENE_PLAY instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, running out of bytes before reaching it means the input was
					// truncated.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.cutSceneID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any field other than 1 is stepped over by its wire type, so input that carries
				// extra fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CUTSCENE_PLAY instance)
		{
			if (instance.has_cutSceneID)
			{
				// Key 8 is field 1 with wire type 0, varint.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.cutSceneID);
			}
		}

		public static byte[] SerializeToBytes(GC_CUTSCENE_PLAY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CUTSCENE_PLAY instance)
		{
			// For example, with cutSceneID 5 the body is 08 05, two bytes, so the stream receives
			// 02 08 05.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_cutSceneID { get { return m_isHave_cutSceneID; } }
		/// <summary>
		/// Assigning any value, 0 included, sets the flag, so Serialize writes the field
		/// afterwards.
		/// </summary>
		public int cutSceneID { get { return m_cutSceneID; } set { m_cutSceneID = value; m_isHave_cutSceneID = true; } }
	}
}
