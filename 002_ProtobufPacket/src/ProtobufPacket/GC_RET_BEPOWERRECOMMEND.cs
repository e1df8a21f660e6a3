/*
 * Holds a server message of three optional integers and converts it to and from protocol buffer
 * wire format. Each value sits beside a has-flag that its property setter raises, so a value of 0
 * still counts as present and is still written. Every Deserialize overload ends in Read, which
 * fills a new or caller-supplied instance. SerializeLengthDelimited prefixes the bytes from
 * Serialize with their length, so that DeserializeLengthDelimited can read them back out of a
 * shared stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message. Fields as used by NewCheckPowerController.
	/// </summary>
	[Serializable]
	public class GC_RET_BEPOWERRECOMMEND
	{
		/// <summary>
		/// Stays false until the recommendId setter runs, Read included, and Serialize writes field
		/// 1 only when it is true.
		/// </summary>
		private bool m_isHave_recommendId;
		private int m_recommendId;
		private bool m_isHave_recommend01;
		private int m_recommend01;
		private bool m_isHave_recommend02;
		private int m_recommend02;

		public static GC_RET_BEPOWERRECOMMEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RET_BEPOWERRECOMMEND());
		}

		public static GC_RET_BEPOWERRECOMMEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RET_BEPOWERRECOMMEND());
		}

		public static GC_RET_BEPOWERRECOMMEND DeserializeLength(Stream stream, int length)
		{
			// The limit is counted from stream.Position, so the stream must let its Position be
			// read.
			return Read(stream, stream.Position + length, new GC_RET_BEPOWERRECOMMEND());
		}

		public static GC_RET_BEPOWERRECOMMEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RET_BEPOWERRECOMMEND());
		}

		public static GC_RET_BEPOWERRECOMMEND Deserialize(byte[] buffer, GC_RET_BEPOWERRECOMMEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RET_BEPOWERRECOMMEND Deserialize(Stream stream, GC_RET_BEPOWERRECOMMEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RET_BEPOWERRECOMMEND DeserializeLengthDelimited(Stream stream, GC_RET_BEPOWERRECOMMEND instance)
		{
			// The prefix is a varint length. For the bytes 03 08 96 01 the length is 3, the limit
			// becomes Position + 3, and Read sets recommendId to 150.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RET_BEPOWERRECOMMEND DeserializeLength(Stream stream, int length, GC_RET_BEPOWERRECOMMEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RET_BEPOWERRECOMMEND Read(Stream stream, long limit, GC_RET_BEPOWERRECOMMEND instance)
		{
			// With a negative limit the || short-circuits, so Position is never read and end of
			// input is found only by ReadByte returning -1.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// Running out of bytes is the normal end only when no limit was given; inside a
				// length-delimited block it means the block was cut short.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte was already consumed by the end-of-stream test, so it is
				// handed to ReadKey, which reads any further key bytes.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The setter also raises the has-flag. The varint is read as 64 bits and
						// cast to int, keeping the low 32 bits, so a negative value written by
						// Serialize comes back unchanged.
						instance.recommendId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.recommend01 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.recommend02 = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers outside the switch; skipping by the key's wire
				// type keeps the stream lined up on the next key.
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a last field whose bytes ran past the limit, such as a two-byte varint that
			// starts on the final byte of the block.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RET_BEPOWERRECOMMEND instance)
		{
			if (instance.has_recommendId)
			{
				// Key byte 8 is field 1 with wire type 0 (1<<3 | 0); 16 and 24 below are fields 2
				// and 3.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recommendId);
			}
			if (instance.has_recommend01)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recommend01);
			}
			if (instance.has_recommend02)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.recommend02);
			}
		}

		public static byte[] SerializeToBytes(GC_RET_BEPOWERRECOMMEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RET_BEPOWERRECOMMEND instance)
		{
			// The body is built in a buffer first because its length has to be written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_recommendId { get { return m_isHave_recommendId; } }
		public int recommendId { get { return m_recommendId; } set { m_recommendId = value; m_isHave_recommendId = true; } }
		public bool has_recommend01 { get { return m_isHave_recommend01; } }
		public int recommend01 { get { return m_recommend01; } set { m_recommend01 = value; m_isHave_recommend01 = true; } }
		public bool has_recommend02 { get { return m_isHave_recommend02; } }
		public int recommend02 { get { return m_recommend02; } set { m_recommend02 = value; m_isHave_recommend02 = true; } }
	}
}
