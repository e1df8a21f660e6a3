/*
 * Converts a request holding an integer at field 1 and a string at field 2 to and from protocol
 * buffer bytes. Every Deserialize overload ends in Read, passing either -1 to read until the
 * stream ends or an absolute position where the message must end. The overloads that take an
 * instance fill that object instead of a new one. Serialize writes the present fields in field
 * order, SerializeToBytes captures that output in a memory stream, and SerializeLengthDelimited
 * puts its byte count in front. Property setters raise the has_ flags, and Serialize checks that
 * flag for the integer.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_BINDPHONEBONUS_PAK carries it to the server. Fields as used by
	/// BindPhoneLogic.
	/// </summary>
	[Serializable]
	public class CG_ASK_BINDPHONEBONUS
	{
		/// <summary>
		/// Set only by the isBind setter, so a decoded message reports has_isBind exactly when
		/// field 1 was on the wire.
		/// </summary>
		private bool m_isHave_isBind;
		private int m_isBind;
		private bool m_isHave_phoneTail;
		private string m_phoneTail;

		public static CG_ASK_BINDPHONEBONUS Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_BINDPHONEBONUS());
		}

		public static CG_ASK_BINDPHONEBONUS DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_BINDPHONEBONUS());
		}

		public static CG_ASK_BINDPHONEBONUS DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: with Position 10 and length 6, Read must stop
			// exactly at 16, so the stream has to report Position.
			return Read(stream, stream.Position + length, new CG_ASK_BINDPHONEBONUS());
		}

		public static CG_ASK_BINDPHONEBONUS Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_BINDPHONEBONUS());
		}

		public static CG_ASK_BINDPHONEBONUS Deserialize(byte[] buffer, CG_ASK_BINDPHONEBONUS instance)
		{
			// Reusing an instance leaves any field the buffer lacks at its earlier value and flag.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_BINDPHONEBONUS Deserialize(Stream stream, CG_ASK_BINDPHONEBONUS instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_BINDPHONEBONUS DeserializeLengthDelimited(Stream stream, CG_ASK_BINDPHONEBONUS instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_BINDPHONEBONUS DeserializeLength(Stream stream, int length, CG_ASK_BINDPHONEBONUS instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_BINDPHONEBONUS Read(Stream stream, long limit, CG_ASK_BINDPHONEBONUS instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Without a limit, the end of the stream is the normal end of the message;
					// with one, running out early means the message was cut short.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Protobuf field numbers start at 1, so field 0 means the stream is corrupt or
					// out of step.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as 64 bits and the cast keeps the low 32, so a
						// negative value written as ten bytes comes back unchanged: -1 goes out as
						// ulong max and returns as -1.
						instance.isBind = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.phoneTail = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_BINDPHONEBONUS instance)
		{
			if (instance.has_isBind)
			{
				// 8 is the key for field 1 with wire type 0, a varint: 1 << 3 | 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isBind);
			}
			// The string is written whenever it is non-null, whatever has_phoneTail says; 18 is
			// field 2 with length-delimited wire type, 2 << 3 | 2.
			if (instance.phoneTail != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.phoneTail));
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_BINDPHONEBONUS instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_BINDPHONEBONUS instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isBind { get { return m_isHave_isBind; } }
		public int isBind { get { return m_isBind; } set { m_isBind = value; m_isHave_isBind = true; } }
		public bool has_phoneTail { get { return m_isHave_phoneTail; } }
		public string phoneTail { get { return m_phoneTail; } set { m_phoneTail = value; m_isHave_phoneTail = true; } }
	}
}
