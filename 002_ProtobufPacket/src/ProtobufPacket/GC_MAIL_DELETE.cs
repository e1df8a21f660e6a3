/*
 * Carries a single mail guid and converts it to and from protobuf wire bytes. All Deserialize
 * overloads end in Read, which reads either to the end of the stream (limit -1) or to an absolute
 * position derived from a length. Serialize writes the guid only when it was set.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_MAIL_DELETE_Handler.ReceivePacket. Fields as used by MailData.
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_MAIL_DELETE
	{
		/// <summary>
		/// The flag records whether mailGuid was ever assigned, so a guid of 0 that was set is
		/// still written, while an unset one is left out.
		/// </summary>
		private bool m_isHave_mailGuid;
		private ulong m_mailGuid;

		public static GC_MAIL_DELETE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_MAIL_DELETE());
		}

		public static GC_MAIL_DELETE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_MAIL_DELETE());
		}

		public static GC_MAIL_DELETE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_MAIL_DELETE());
		}

		public static GC_MAIL_DELETE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_MAIL_DELETE());
		}

		public static GC_MAIL_DELETE Deserialize(byte[] buffer, GC_MAIL_DELETE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_MAIL_DELETE Deserialize(Stream stream, GC_MAIL_DELETE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_MAIL_DELETE DeserializeLengthDelimited(Stream stream, GC_MAIL_DELETE instance)
		{
			// The varint length prefix is read first, and Read is then bounded to that many bytes
			// after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_MAIL_DELETE DeserializeLength(Stream stream, int length, GC_MAIL_DELETE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_MAIL_DELETE Read(Stream stream, long limit, GC_MAIL_DELETE instance)
		{
			// With a limit, the loop ends at Position == limit; without one, it ends only when
			// ReadByte reports the end of the stream.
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
						// A repeated field 1 overwrites the earlier value.
						instance.mailGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond the limit means a value crossed the declared length, so the read
			// fails instead of returning.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_MAIL_DELETE instance)
		{
			if (instance.has_mailGuid)
			{
				// Key 8 is field 1 with wire type 0 (varint).
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.mailGuid);
			}
		}

		public static byte[] SerializeToBytes(GC_MAIL_DELETE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_MAIL_DELETE instance)
		{
			// For mailGuid 300 the body is 08 AC 02, so this writes 03 08 AC 02: the length first,
			// then the body.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_mailGuid { get { return m_isHave_mailGuid; } }
		public ulong mailGuid { get { return m_mailGuid; } set { m_mailGuid = value; m_isHave_mailGuid = true; } }
	}
}
