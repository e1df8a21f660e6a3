/*
 * Encodes and decodes a commit-mission request with a 64-bit requester and an int sign code. The
 * requester moves as a ulong with no cast in either direction, so its full range survives a round
 * trip, while the sign code is cut to 32 bits on read. All deserialize overloads delegate to Read
 * with a chosen limit and instance. Serialize emits only the fields whose has_ flag the setters
 * have raised.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQ_CHUANGONG_COMMITMISSION_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REQ_CHUANGONG_COMMITMISSION
	{
		private bool m_isHave_requester;
		private ulong m_requester;
		private bool m_isHave_requesterSignCode;
		private int m_requesterSignCode;

		public static GC_REQ_CHUANGONG_COMMITMISSION Deserialize(Stream stream)
		{
			// Parses until the end of the stream, so the stream should hold only this message.
			return Read(stream, -1, new GC_REQ_CHUANGONG_COMMITMISSION());
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQ_CHUANGONG_COMMITMISSION());
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION DeserializeLength(Stream stream, int length)
		{
			// Read throws unless parsing ends exactly length bytes after the current position.
			return Read(stream, stream.Position + length, new GC_REQ_CHUANGONG_COMMITMISSION());
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQ_CHUANGONG_COMMITMISSION());
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION Deserialize(byte[] buffer, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			// The buffer is treated as one complete message with no length prefix.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION Deserialize(Stream stream, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION DeserializeLengthDelimited(Stream stream, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			// This method expects a varint byte count in front of the message body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQ_CHUANGONG_COMMITMISSION DeserializeLength(Stream stream, int length, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQ_CHUANGONG_COMMITMISSION Read(Stream stream, long limit, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The loop runs until the limit is reached, or until the end of the stream when no
				// limit is set.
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
						// No cast is needed, so values above int.MaxValue, such as 2^40, are kept
						// as they are.
						instance.requester = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The cast keeps the low 32 bits, matching the ulong cast used when
						// writing.
						instance.requesterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// A field number not listed is skipped by wire type and does not change the
				// instance.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that ends past the limit leaves Position beyond it, which is reported here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			if (instance.has_requester)
			{
				stream.WriteByte(8);
				// The ulong is written directly. A requester of 1 gives 08 01.
				ProtocolParser.WriteUInt64(stream, instance.requester);
			}
			if (instance.has_requesterSignCode)
			{
				stream.WriteByte(16);
				// 16 marks field 2 as a varint. A negative sign code takes ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.requesterSignCode);
			}
		}

		public static byte[] SerializeToBytes(GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQ_CHUANGONG_COMMITMISSION instance)
		{
			// A fully set message with small values, such as requester 1 and sign code 2, has body
			// 08 01 10 02, prefixed by 04.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_requester { get { return m_isHave_requester; } }
		/// <summary>
		/// Assigning requester raises has_requester, which Serialize checks before writing field 1.
		/// </summary>
		public ulong requester { get { return m_requester; } set { m_requester = value; m_isHave_requester = true; } }
		public bool has_requesterSignCode { get { return m_isHave_requesterSignCode; } }
		public int requesterSignCode { get { return m_requesterSignCode; } set { m_requesterSignCode = value; m_isHave_requesterSignCode = true; } }
	}
}
