/*
 * Turns an interact request holding two optional int fields into protobuf wire bytes and back
 * again. Every Deserialize overload ends in the private Read loop. The overloads differ only in
 * where the stop limit comes from: the end of the stream, a length the caller gives, or a varint
 * length prefix read first. Serialize writes only the fields whose has_ flag is set, and
 * SerializeToBytes and SerializeLengthDelimited are built on it. The public setters are the only
 * place a has_ flag turns on, so assigning a value is how both Read and callers mark a field as
 * present.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQUEST_INTERACT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REQUEST_INTERACT
	{
		private bool m_isHave_inviterServerID;
		private int m_inviterServerID;
		private bool m_isHave_interactType;
		private int m_interactType;

		public static GC_REQUEST_INTERACT Deserialize(Stream stream)
		{
			// A limit of -1 makes Read run until ReadByte reports the end of the stream.
			return Read(stream, -1, new GC_REQUEST_INTERACT());
		}

		public static GC_REQUEST_INTERACT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQUEST_INTERACT());
		}

		public static GC_REQUEST_INTERACT DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: with Position 10 and length 5, Read stops at 15.
			return Read(stream, stream.Position + length, new GC_REQUEST_INTERACT());
		}

		public static GC_REQUEST_INTERACT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQUEST_INTERACT());
		}

		public static GC_REQUEST_INTERACT Deserialize(byte[] buffer, GC_REQUEST_INTERACT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REQUEST_INTERACT Deserialize(Stream stream, GC_REQUEST_INTERACT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REQUEST_INTERACT DeserializeLengthDelimited(Stream stream, GC_REQUEST_INTERACT instance)
		{
			// The prefix is a varint, and the limit is counted from the position just after it.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQUEST_INTERACT DeserializeLength(Stream stream, int length, GC_REQUEST_INTERACT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQUEST_INTERACT Read(Stream stream, long limit, GC_REQUEST_INTERACT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Running out of bytes where a key should start is a normal finish only in
				// unlimited mode; inside a limit it means the data was cut short.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The byte already read is handed over as the first byte of the varint key, which
				// decodes to a field number and a wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// A negative int goes out as a ten-byte varint, and casting back to int
						// keeps the low 32 bits, so -1 round-trips.
						instance.inviterServerID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.interactType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers with no case are skipped according to their wire type, so a sender
				// that adds fields still parses.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQUEST_INTERACT instance)
		{
			if (instance.has_inviterServerID)
			{
				// 8 is (1 << 3) | 0, meaning field 1 with varint wire type. An inviterServerID of
				// 300 is written as 08 AC 02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.inviterServerID);
			}
			if (instance.has_interactType)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.interactType);
			}
		}

		public static byte[] SerializeToBytes(GC_REQUEST_INTERACT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQUEST_INTERACT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The body is serialized first so that its byte count is known before the prefix is
			// written.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_inviterServerID { get { return m_isHave_inviterServerID; } }
		/// <summary>
		/// Any assignment, including 0, marks the field present, and no member clears the flag.
		/// </summary>
		public int inviterServerID { get { return m_inviterServerID; } set { m_inviterServerID = value; m_isHave_inviterServerID = true; } }
		public bool has_interactType { get { return m_isHave_interactType; } }
		public int interactType { get { return m_interactType; } set { m_interactType = value; m_isHave_interactType = true; } }
	}
}
