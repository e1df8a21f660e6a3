/*
 * Carries one optional boolean as protocol-buffer field 1 and converts it to and from bytes. All
 * Deserialize overloads fill an instance through Read, where each field-1 key sets the value
 * through its property; that setter also raises the presence flag. Serialize then writes the field
 * only when that flag is up. The flag is never cleared, so an assigned or deserialized false still
 * round-trips, while an untouched instance serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPVPFINAL_UPDATEFINALSTATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BWPVPFINAL_UPDATEFINALSTATE
	{
		/// <summary>
		/// Presence flag, set only by the isPvPFinal setter; it separates a false that was assigned
		/// from the default false.
		/// </summary>
		private bool m_isHave_isPvPFinal;
		private bool m_isPvPFinal;

		public static GC_BWPVPFINAL_UPDATEFINALSTATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPVPFINAL_UPDATEFINALSTATE());
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPVPFINAL_UPDATEFINALSTATE());
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BWPVPFINAL_UPDATEFINALSTATE());
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPVPFINAL_UPDATEFINALSTATE());
		}

		/// <summary>
		/// The MemoryStream is disposed after Read returns; when an existing instance is passed,
		/// fields absent from the buffer keep their earlier values.
		/// </summary>
		public static GC_BWPVPFINAL_UPDATEFINALSTATE Deserialize(byte[] buffer, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE Deserialize(Stream stream, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE DeserializeLengthDelimited(Stream stream, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPVPFINAL_UPDATEFINALSTATE DeserializeLength(Stream stream, int length, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPVPFINAL_UPDATEFINALSTATE Read(Stream stream, long limit, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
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
						// A repeated field 1 overwrites the earlier value, so the last one in the
						// stream wins.
						instance.isPvPFinal = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when a field's bytes cross the limit, for example a skipped field whose
			// payload runs past the end of a length-delimited block.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			if (instance.has_isPvPFinal)
			{
				// Key byte 8 is field 1 shifted left by three with wire type 0 (varint): 1 << 3 |
				// 0 = 8. Setting false yields the two bytes 08 00.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isPvPFinal);
			}
		}

		public static byte[] SerializeToBytes(GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPVPFINAL_UPDATEFINALSTATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isPvPFinal { get { return m_isHave_isPvPFinal; } }
		public bool isPvPFinal { get { return m_isPvPFinal; } set { m_isPvPFinal = value; m_isHave_isPvPFinal = true; } }
	}
}
