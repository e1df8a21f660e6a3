/*
 * Encodes and decodes a two-field message: pvpType, a signed 32-bit varint on field 1, and
 * answerGuid, an unsigned 64-bit varint on field 2. Every Deserialize overload calls Read with an
 * instance and a limit, and Read fills the instance through the property setters. Serialize writes
 * each field only after its setter has run. SerializeToBytes and SerializeLengthDelimited produce
 * a bare body and a body with a length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_INVITE_PVP_PAK carries it to the server. Fields as used by
	/// TargetPlayerPanelLogic.
	/// </summary>
	[Serializable]
	public class CG_INVITE_PVP
	{
		/// <summary>
		/// The presence flags are set by the setters and never cleared. A field assigned 0 is still
		/// sent.
		/// </summary>
		private bool m_isHave_pvpType;
		private int m_pvpType;
		private bool m_isHave_answerGuid;
		private ulong m_answerGuid;

		public static CG_INVITE_PVP Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_INVITE_PVP());
		}

		public static CG_INVITE_PVP DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_INVITE_PVP());
		}

		public static CG_INVITE_PVP DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_INVITE_PVP());
		}

		public static CG_INVITE_PVP Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_INVITE_PVP());
		}

		public static CG_INVITE_PVP Deserialize(byte[] buffer, CG_INVITE_PVP instance)
		{
			// Fields absent from the buffer keep the values the given instance already had.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_INVITE_PVP Deserialize(Stream stream, CG_INVITE_PVP instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_INVITE_PVP DeserializeLengthDelimited(Stream stream, CG_INVITE_PVP instance)
		{
			// ReadUInt32 reads the varint prefix. A prefix of 3 read at position 0 gives a limit
			// of 4.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_INVITE_PVP DeserializeLength(Stream stream, int length, CG_INVITE_PVP instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_INVITE_PVP Read(Stream stream, long limit, CG_INVITE_PVP instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The first byte is read separately so that an end of stream exactly between
				// fields can end an unlimited read.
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
						// The cast keeps the low 32 bits, so 4294967297 becomes 1.
						instance.pvpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The full 64-bit varint is kept.
						instance.answerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// This rejects a last value that ended past the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_INVITE_PVP instance)
		{
			if (instance.has_pvpType)
			{
				// 8 is field 1, varint. A negative pvpType is sign-extended to ten bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.pvpType);
			}
			if (instance.has_answerGuid)
			{
				stream.WriteByte(16);
				// 16 is field 2, varint: (2 << 3) | 0.
				ProtocolParser.WriteUInt64(stream, instance.answerGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_INVITE_PVP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_INVITE_PVP instance)
		{
			// The body is serialized first because the varint prefix holds its length. An empty
			// message becomes the single byte 0.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_pvpType { get { return m_isHave_pvpType; } }
		public int pvpType { get { return m_pvpType; } set { m_pvpType = value; m_isHave_pvpType = true; } }
		public bool has_answerGuid { get { return m_isHave_answerGuid; } }
		public ulong answerGuid { get { return m_answerGuid; } set { m_answerGuid = value; m_isHave_answerGuid = true; } }
	}
}
