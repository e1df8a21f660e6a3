/*
 * Carries a message of a 64-bit player id, an int and a string, with conversion to and from
 * protobuf wire bytes through SilentOrbit's ProtocolParser. All Deserialize overloads choose a
 * byte source and end limit and then share Read, which assigns recognised fields through their
 * setters; Serialize writes them back in field order, and the length-delimited pair prefixes that
 * body with its byte count.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BROADCAST_CURTITLE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BROADCAST_CURTITLE
	{
		private bool m_isHave_PlayerGuid;
		private ulong m_PlayerGuid;
		private bool m_isHave_TitleId;
		private int m_TitleId;
		/// <summary>
		/// Setters raise this flag, but Serialize writes the string whenever it is non-null, so a
		/// null assignment leaves the flag set and the field absent from the output.
		/// </summary>
		private bool m_isHave_TitleUserDef;
		private string m_TitleUserDef;

		public static GC_BROADCAST_CURTITLE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BROADCAST_CURTITLE());
		}

		public static GC_BROADCAST_CURTITLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BROADCAST_CURTITLE());
		}

		public static GC_BROADCAST_CURTITLE DeserializeLength(Stream stream, int length)
		{
			// Position is read before Read starts, so length counts bytes from the current
			// position, not from the stream's start.
			return Read(stream, stream.Position + length, new GC_BROADCAST_CURTITLE());
		}

		public static GC_BROADCAST_CURTITLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BROADCAST_CURTITLE());
		}

		public static GC_BROADCAST_CURTITLE Deserialize(byte[] buffer, GC_BROADCAST_CURTITLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BROADCAST_CURTITLE Deserialize(Stream stream, GC_BROADCAST_CURTITLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BROADCAST_CURTITLE DeserializeLengthDelimited(Stream stream, GC_BROADCAST_CURTITLE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BROADCAST_CURTITLE DeserializeLength(Stream stream, int length, GC_BROADCAST_CURTITLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BROADCAST_CURTITLE Read(Stream stream, long limit, GC_BROADCAST_CURTITLE instance)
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
				// The key holds field number and wire type; only the field number selects the
				// case.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// An id above int range keeps only its low 32 bits, so 4294967298 reads as
						// 2.
						instance.TitleId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// A repeated field 3 replaces the earlier string, so the last occurrence
						// wins.
						instance.TitleUserDef = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BROADCAST_CURTITLE instance)
		{
			if (instance.has_PlayerGuid)
			{
				// Tag 8 is field 1 with wire type 0; the ulong id is written unchanged as a varint
				// of one to ten bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.PlayerGuid);
			}
			if (instance.has_TitleId)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TitleId);
			}
			if (instance.TitleUserDef != null)
			{
				// Tag 26 is field 3 with wire type 2; an empty string writes as 1A 00, distinct
				// from null, which writes nothing.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.TitleUserDef));
			}
		}

		public static byte[] SerializeToBytes(GC_BROADCAST_CURTITLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BROADCAST_CURTITLE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_PlayerGuid { get { return m_isHave_PlayerGuid; } }
		public ulong PlayerGuid { get { return m_PlayerGuid; } set { m_PlayerGuid = value; m_isHave_PlayerGuid = true; } }
		public bool has_TitleId { get { return m_isHave_TitleId; } }
		public int TitleId { get { return m_TitleId; } set { m_TitleId = value; m_isHave_TitleId = true; } }
		public bool has_TitleUserDef { get { return m_isHave_TitleUserDef; } }
		public string TitleUserDef { get { return m_TitleUserDef; } set { m_TitleUserDef = value; m_isHave_TitleUserDef = true; } }
	}
}
