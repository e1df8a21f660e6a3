/*
 * Encodes and decodes a message with one signed 32-bit field, channel, sent as protobuf field 1 in
 * varint form. Read is the shared decoder. The public overloads only choose the stream, the target
 * instance and the limit: none, a given length, or a varint prefix. Serialize writes the key and
 * value only after channel has been assigned. SerializeToBytes and SerializeLengthDelimited wrap
 * Serialize with a memory buffer and a length prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_HONGBAO_ASK_LIST_PAK carries it to the server. Fields as used by HongBaoData.
	/// Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_HONGBAO_ASK_LIST
	{
		/// <summary>
		/// Shows whether channel was assigned. Setting channel to 0 still sets the flag, so the 0
		/// is sent.
		/// </summary>
		private bool m_isHave_channel;
		private int m_channel;

		public static CG_HONGBAO_ASK_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_HONGBAO_ASK_LIST());
		}

		public static CG_HONGBAO_ASK_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_HONGBAO_ASK_LIST());
		}

		public static CG_HONGBAO_ASK_LIST DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute. At position 4 with length 2, Read stops at 6 and throws if it
			// ends anywhere else.
			return Read(stream, stream.Position + length, new CG_HONGBAO_ASK_LIST());
		}

		public static CG_HONGBAO_ASK_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_HONGBAO_ASK_LIST());
		}

		public static CG_HONGBAO_ASK_LIST Deserialize(byte[] buffer, CG_HONGBAO_ASK_LIST instance)
		{
			// Passing an existing instance keeps any field the buffer lacks. Only channel, if
			// present, is overwritten.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_HONGBAO_ASK_LIST Deserialize(Stream stream, CG_HONGBAO_ASK_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_HONGBAO_ASK_LIST DeserializeLengthDelimited(Stream stream, CG_HONGBAO_ASK_LIST instance)
		{
			// The prefix is read as a varint before the body begins.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_HONGBAO_ASK_LIST DeserializeLength(Stream stream, int length, CG_HONGBAO_ASK_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_HONGBAO_ASK_LIST Read(Stream stream, long limit, CG_HONGBAO_ASK_LIST instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Without a limit, -1 ends the loop normally. With a limit, the stream ran out too
				// early.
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
						// Field number 0 cannot occur in protobuf, so seeing it means the stream
						// is out of step.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.channel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown fields are consumed by wire type, which keeps Read aligned on the next
				// key.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_HONGBAO_ASK_LIST instance)
		{
			if (instance.has_channel)
			{
				stream.WriteByte(8);
				// A negative channel is sign-extended and takes ten bytes. Read's cast restores
				// it.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.channel);
			}
		}

		public static byte[] SerializeToBytes(CG_HONGBAO_ASK_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_HONGBAO_ASK_LIST instance)
		{
			// The length-delimited form of an empty message is the single byte 0.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_channel { get { return m_isHave_channel; } }
		public int channel { get { return m_channel; } set { m_channel = value; m_isHave_channel = true; } }
	}
}
