/*
 * Encodes and decodes a message of three optional numeric fields as protobuf varints: a flag, a
 * rank and a 64-bit time value. All Deserialize overloads route to Read, which loops over keys and
 * assigns matching fields through the property setters, which also raise the presence flags. Read
 * skips any other field. Serialize emits only fields whose presence flag is set, in field-number
 * order. When an existing instance is passed in, any field the stream lacks keeps its earlier
 * value.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPVPFINAL_COPYSCENERET_Handler.ReceivePacket. Fields as used
	/// by BigWorldPvPRetLogic.
	/// </summary>
	[Serializable]
	public class GC_BWPVPFINAL_COPYSCENERET
	{
		/// <summary>
		/// Each m_isHave_ flag is raised by its property's setter and never lowered. Once a field
		/// has been assigned, Serialize writes it even when the value is false or zero.
		/// </summary>
		private bool m_isHave_isWinner;
		private bool m_isWinner;
		private bool m_isHave_myRank;
		private int m_myRank;
		private bool m_isHave_nextStartTime;
		private long m_nextStartTime;

		public static GC_BWPVPFINAL_COPYSCENERET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPVPFINAL_COPYSCENERET());
		}

		public static GC_BWPVPFINAL_COPYSCENERET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPVPFINAL_COPYSCENERET());
		}

		public static GC_BWPVPFINAL_COPYSCENERET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_BWPVPFINAL_COPYSCENERET());
		}

		public static GC_BWPVPFINAL_COPYSCENERET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPVPFINAL_COPYSCENERET());
		}

		public static GC_BWPVPFINAL_COPYSCENERET Deserialize(byte[] buffer, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPVPFINAL_COPYSCENERET Deserialize(Stream stream, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPVPFINAL_COPYSCENERET DeserializeLengthDelimited(Stream stream, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPVPFINAL_COPYSCENERET DeserializeLength(Stream stream, int length, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPVPFINAL_COPYSCENERET Read(Stream stream, long limit, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			// A negative limit makes the loop run until ReadByte reports end of stream. Otherwise
			// it stops at the limit, and the check after the loop rejects an overshoot.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Running out of bytes before a non-negative limit means the declared length
					// was longer than the data actually present.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.isWinner = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// The varint is decoded as 64 bits and truncated to int, which lets a
						// negative rank round-trip. For example, -1 is written as
						// 18446744073709551615 in ten bytes, and this cast turns it back into -1.
						instance.myRank = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The cast back to long restores negative time values in the same way as
						// the rank, with no loss because both sides are 64 bits.
						instance.nextStartTime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If a field's encoded bytes cross the limit, Position ends up beyond it, and this
			// check turns that into an exception rather than returning a partly read message.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			if (instance.has_isWinner)
			{
				// Key bytes 8, 16 and 24 are fields 1, 2 and 3 with wire type 0 (varint), each
				// field number times 8.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isWinner);
			}
			if (instance.has_myRank)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.myRank);
			}
			if (instance.has_nextStartTime)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.nextStartTime);
			}
		}

		public static byte[] SerializeToBytes(GC_BWPVPFINAL_COPYSCENERET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPVPFINAL_COPYSCENERET instance)
		{
			// The body is serialized to a buffer first so that its byte count can be written as
			// the varint prefix ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isWinner { get { return m_isHave_isWinner; } }
		public bool isWinner { get { return m_isWinner; } set { m_isWinner = value; m_isHave_isWinner = true; } }
		public bool has_myRank { get { return m_isHave_myRank; } }
		public int myRank { get { return m_myRank; } set { m_myRank = value; m_isHave_myRank = true; } }
		public bool has_nextStartTime { get { return m_isHave_nextStartTime; } }
		public long nextStartTime { get { return m_nextStartTime; } set { m_nextStartTime = value; m_isHave_nextStartTime = true; } }
	}
}
