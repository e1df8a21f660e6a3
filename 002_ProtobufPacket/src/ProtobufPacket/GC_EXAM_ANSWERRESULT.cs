/*
 * Represents an exam answer result made of a boolean isRight and an integer score, each optional
 * and encoded as protocol buffer varints. Read parses keys until the stream or a length limit
 * ends, assigning through setters that raise the matching has_ flags. Serialize writes back only
 * those flagged fields, in field-number order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_EXAM_ANSWERRESULT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_EXAM_ANSWERRESULT
	{
		/// <summary>
		/// Kept separate from m_isRight, so an explicit false can be told apart from a field that
		/// never arrived.
		/// </summary>
		private bool m_isHave_isRight;
		private bool m_isRight;
		private bool m_isHave_score;
		private int m_score;
		public static GC_EXAM_ANSWERRESULT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_EXAM_ANSWERRESULT());
		}

		public static GC_EXAM_ANSWERRESULT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_EXAM_ANSWERRESULT());
		}

		public static GC_EXAM_ANSWERRESULT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_EXAM_ANSWERRESULT());
		}

		public static GC_EXAM_ANSWERRESULT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_EXAM_ANSWERRESULT());
		}

		public static GC_EXAM_ANSWERRESULT Deserialize(byte[] buffer, GC_EXAM_ANSWERRESULT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_EXAM_ANSWERRESULT Deserialize(Stream stream, GC_EXAM_ANSWERRESULT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_EXAM_ANSWERRESULT DeserializeLengthDelimited(Stream stream, GC_EXAM_ANSWERRESULT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_EXAM_ANSWERRESULT DeserializeLength(Stream stream, int length, GC_EXAM_ANSWERRESULT instance)
		{
			// Reuses the given instance, so any field absent from these bytes keeps the value and
			// flag it already had.
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_EXAM_ANSWERRESULT Read(Stream stream, long limit, GC_EXAM_ANSWERRESULT instance)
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
					// Field number 0 is not valid in protobuf. A zero key means the stream is
					// misaligned or corrupt, and reading stops with an exception.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// isRight goes through ProtocolParser.ReadBool, not the integer path that
						// score uses.
						instance.isRight = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.score = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_EXAM_ANSWERRESULT instance)
		{
			if (instance.has_isRight)
			{
				// Key 8 marks field 1 as a varint, matching case 1 in Read. Key 16 below marks
				// field 2.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isRight);
			}
			if (instance.has_score)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.score);
			}
		}

		public static byte[] SerializeToBytes(GC_EXAM_ANSWERRESULT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies out only the bytes written, so an instance with no flags set
				// yields an empty array.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_EXAM_ANSWERRESULT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_isRight { get { return m_isHave_isRight; } }
		public bool isRight { get { return m_isRight; } set { m_isRight = value; m_isHave_isRight = true; } }
		public bool has_score { get { return m_isHave_score; } }
		public int score { get { return m_score; } set { m_score = value; m_isHave_score = true; } }
	}
}
