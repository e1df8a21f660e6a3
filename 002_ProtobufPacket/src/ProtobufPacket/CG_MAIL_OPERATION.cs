/*
 * Carries one mail action from client to server: an int operation code and the 64-bit id of the
 * mail it applies to, encoded as protocol buffer fields 1 and 2. Setting either property also
 * raises its presence flag, and Serialize emits only flagged fields, so the receiver can tell an
 * unset id from an id of zero. Every Deserialize overload ends in Read, which assigns through the
 * properties and so sets the flags as well.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MAIL_OPERATION_PAK carries it to the server. Fields as used by MailItem,
	/// ReadMailLogic.
	/// </summary>
	[Serializable]
	public class CG_MAIL_OPERATION
	{
		/// <summary>
		/// Presence flags only ever turn true, so a reused instance passed to Deserialize keeps its
		/// earlier values for fields the new bytes omit.
		/// </summary>
		private bool m_isHave_OperationType;
		private int m_OperationType;
		private bool m_isHave_MailGuid;
		private ulong m_MailGuid;

		public static CG_MAIL_OPERATION Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MAIL_OPERATION());
		}

		public static CG_MAIL_OPERATION DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MAIL_OPERATION());
		}

		public static CG_MAIL_OPERATION DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_MAIL_OPERATION());
		}

		public static CG_MAIL_OPERATION Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MAIL_OPERATION());
		}

		public static CG_MAIL_OPERATION Deserialize(byte[] buffer, CG_MAIL_OPERATION instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MAIL_OPERATION Deserialize(Stream stream, CG_MAIL_OPERATION instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MAIL_OPERATION DeserializeLengthDelimited(Stream stream, CG_MAIL_OPERATION instance)
		{
			// The varint prefix is read first, and the limit starts at the byte after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MAIL_OPERATION DeserializeLength(Stream stream, int length, CG_MAIL_OPERATION instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MAIL_OPERATION Read(Stream stream, long limit, CG_MAIL_OPERATION instance)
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
						// The 64-bit varint is cast to int keeping the low 32 bits, so a negative
						// code, which Serialize widened to ulong, returns unchanged.
						instance.OperationType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// No cast here: the id uses the full unsigned 64-bit range, so values
						// above 2^63 survive the round trip.
						instance.MailGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MAIL_OPERATION instance)
		{
			if (instance.has_OperationType)
			{
				// Key 8 is field 1 as a varint, and key 16 below is field 2 as a varint. An
				// OperationType of 2 with a MailGuid of 300 encodes as 8, 2, 16, 172, 2, because
				// 300 needs two varint bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OperationType);
			}
			if (instance.has_MailGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.MailGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_MAIL_OPERATION instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MAIL_OPERATION instance)
		{
			// The body is built in memory first because its byte count has to be written ahead of
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_OperationType { get { return m_isHave_OperationType; } }
		public int OperationType { get { return m_OperationType; } set { m_OperationType = value; m_isHave_OperationType = true; } }
		public bool has_MailGuid { get { return m_isHave_MailGuid; } }
		public ulong MailGuid { get { return m_MailGuid; } set { m_MailGuid = value; m_isHave_MailGuid = true; } }
	}
}
