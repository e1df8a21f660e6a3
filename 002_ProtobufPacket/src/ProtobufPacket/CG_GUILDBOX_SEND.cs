/*
 * Encodes and decodes a request holding one optional signed 32-bit BoxMoney as protobuf field 1, a
 * varint. The deserialize overloads reach Read, which stops at the end of the stream or at an
 * exact byte limit. The serialize paths all pass through Serialize. Setting BoxMoney marks
 * has_BoxMoney, and Serialize writes the field only when that mark is set. Read sets the property
 * through its setter, so decoded values are marked too.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_GUILDBOX_SEND_PAK carries it to the server. Fields as used by
	/// SendGuildBoxWindow.
	/// </summary>
	[Serializable]
	public class CG_GUILDBOX_SEND
	{
		/// <summary>
		/// Stays false until BoxMoney is assigned, so a default instance serializes to zero bytes.
		/// </summary>
		private bool m_isHave_BoxMoney;
		private int m_BoxMoney;

		public static CG_GUILDBOX_SEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_GUILDBOX_SEND());
		}

		public static CG_GUILDBOX_SEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_GUILDBOX_SEND());
		}

		public static CG_GUILDBOX_SEND DeserializeLength(Stream stream, int length)
		{
			// The limit is measured from the current Position, so the stream must support reading
			// Position.
			return Read(stream, stream.Position + length, new CG_GUILDBOX_SEND());
		}

		public static CG_GUILDBOX_SEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_GUILDBOX_SEND());
		}

		public static CG_GUILDBOX_SEND Deserialize(byte[] buffer, CG_GUILDBOX_SEND instance)
		{
			// A limit of -1 means the whole buffer is decoded.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_GUILDBOX_SEND Deserialize(Stream stream, CG_GUILDBOX_SEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_GUILDBOX_SEND DeserializeLengthDelimited(Stream stream, CG_GUILDBOX_SEND instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_GUILDBOX_SEND DeserializeLength(Stream stream, int length, CG_GUILDBOX_SEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_GUILDBOX_SEND Read(Stream stream, long limit, CG_GUILDBOX_SEND instance)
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
						// The value is read as 64 bits and truncated to int, which undoes the sign
						// extension in Serialize. Ten bytes of 0xFF...FF come back as -1.
						instance.BoxMoney = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 are skipped by wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// Only bounded reads are checked. The read must land exactly on the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_GUILDBOX_SEND instance)
		{
			if (instance.has_BoxMoney)
			{
				// 8 is field 1 with the varint wire type: (1 << 3) | 0.
				stream.WriteByte(8);
				// A BoxMoney of 300 encodes as the two varint bytes 0xAC 0x02. A negative value
				// takes ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BoxMoney);
			}
		}

		public static byte[] SerializeToBytes(CG_GUILDBOX_SEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_GUILDBOX_SEND instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is a varint, so a payload of 3 bytes gets the prefix byte 3.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_BoxMoney { get { return m_isHave_BoxMoney; } }
		public int BoxMoney { get { return m_BoxMoney; } set { m_BoxMoney = value; m_isHave_BoxMoney = true; } }
	}
}
