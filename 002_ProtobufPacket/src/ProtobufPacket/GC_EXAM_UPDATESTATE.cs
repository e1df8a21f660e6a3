/*
 * Models an exam state update carrying up to four optional integers: state, questionID,
 * questionIndex and endTime. Incoming bytes go through one of the Deserialize overloads into Read,
 * which maps field numbers 1 to 4 onto the properties and skips any others. Outgoing data goes
 * from SerializeToBytes or SerializeLengthDelimited through Serialize. Serialize emits a key and
 * varint only for properties whose setter has run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_EXAM_UPDATESTATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_EXAM_UPDATESTATE
	{
		/// <summary>
		/// Each m_isHave_ flag below pairs with the value field after it and is set only by that
		/// property's setter.
		/// </summary>
		private bool m_isHave_state;
		private int m_state;
		private bool m_isHave_questionID;
		private int m_questionID;
		private bool m_isHave_questionIndex;
		private int m_questionIndex;
		private bool m_isHave_endTime;
		private int m_endTime;
		public static GC_EXAM_UPDATESTATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_EXAM_UPDATESTATE());
		}

		public static GC_EXAM_UPDATESTATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_EXAM_UPDATESTATE());
		}

		public static GC_EXAM_UPDATESTATE DeserializeLength(Stream stream, int length)
		{
			// The limit is stream.Position + length, so length counts bytes from the current
			// position. With length 0, Read returns an empty instance at once.
			return Read(stream, stream.Position + length, new GC_EXAM_UPDATESTATE());
		}

		public static GC_EXAM_UPDATESTATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_EXAM_UPDATESTATE());
		}

		public static GC_EXAM_UPDATESTATE Deserialize(byte[] buffer, GC_EXAM_UPDATESTATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_EXAM_UPDATESTATE Deserialize(Stream stream, GC_EXAM_UPDATESTATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_EXAM_UPDATESTATE DeserializeLengthDelimited(Stream stream, GC_EXAM_UPDATESTATE instance)
		{
			// ReadUInt32 consumes the varint prefix, so the Position taken afterwards is where the
			// body starts.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_EXAM_UPDATESTATE DeserializeLength(Stream stream, int length, GC_EXAM_UPDATESTATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_EXAM_UPDATESTATE Read(Stream stream, long limit, GC_EXAM_UPDATESTATE instance)
		{
			// Each pass handles one field. An unlimited read ends only when ReadByte returns -1 at
			// a key boundary.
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
						instance.state = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.questionID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.questionIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// endTime is stored as a 32-bit int. A larger value on the wire keeps only
						// its low 32 bits after the cast.
						instance.endTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If a field's payload runs beyond the limit, the loop exits with Position past it,
			// and this check turns that into an error. With limit 12 and a field ending at 14, it
			// throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_EXAM_UPDATESTATE instance)
		{
			if (instance.has_state)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.state);
			}
			if (instance.has_questionID)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.questionID);
			}
			if (instance.has_questionIndex)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.questionIndex);
			}
			if (instance.has_endTime)
			{
				// Key 32 is field 4 with varint wire type (4 << 3). The keys 8, 16 and 24 above
				// follow the same pattern for fields 1 to 3.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.endTime);
			}
		}

		public static byte[] SerializeToBytes(GC_EXAM_UPDATESTATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_EXAM_UPDATESTATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
		public bool has_state { get { return m_isHave_state; } }
		public int state { get { return m_state; } set { m_state = value; m_isHave_state = true; } }
		public bool has_questionID { get { return m_isHave_questionID; } }
		public int questionID { get { return m_questionID; } set { m_questionID = value; m_isHave_questionID = true; } }
		public bool has_questionIndex { get { return m_isHave_questionIndex; } }
		public int questionIndex { get { return m_questionIndex; } set { m_questionIndex = value; m_isHave_questionIndex = true; } }
		public bool has_endTime { get { return m_isHave_endTime; } }
		public int endTime { get { return m_endTime; } set { m_endTime = value; m_isHave_endTime = true; } }
	}
}
