/*
 * Converts the survey sync message, made of three optional ints and an optional string, between
 * protobuf bytes and an object. Read decodes fields 1 to 4 through the property setters, which
 * raise each has_ flag. Serialize writes the ints only when their flag is set and writes the
 * string whenever it is non-null. The message has no lists, so decoding into a reused instance
 * overwrites each field that appears and leaves the others unchanged.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_SURVEY_INFO_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_SURVEY_INFO
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value after it and is set only by that value's
		/// property setter.
		/// </summary>
		private bool m_isHave_versionID;
		private int m_versionID;
		private bool m_isHave_url;
		private string m_url;
		private bool m_isHave_startTime;
		private int m_startTime;
		private bool m_isHave_endTime;
		private int m_endTime;

		public static GC_SYNC_SURVEY_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_SURVEY_INFO());
		}

		public static GC_SYNC_SURVEY_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_SURVEY_INFO());
		}

		public static GC_SYNC_SURVEY_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_SURVEY_INFO());
		}

		public static GC_SYNC_SURVEY_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_SURVEY_INFO());
		}

		public static GC_SYNC_SURVEY_INFO Deserialize(byte[] buffer, GC_SYNC_SURVEY_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_SURVEY_INFO Deserialize(Stream stream, GC_SYNC_SURVEY_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_SURVEY_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_SURVEY_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_SURVEY_INFO DeserializeLength(Stream stream, int length, GC_SYNC_SURVEY_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_SURVEY_INFO Read(Stream stream, long limit, GC_SYNC_SURVEY_INFO instance)
		{
			// A negative limit reads to end of stream, while a non-negative limit is an absolute
			// stop offset that relies on stream.Position.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Without a limit, running out of bytes before a key is a normal end. With a
					// limit, it means the data is truncated.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// Field number 0 is invalid in protobuf, so the stream is treated as
						// misaligned.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The cast keeps the low 32 bits, so a negative versionID written as a
						// ten-byte varint reads back as the same int.
						instance.versionID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString consumes a length prefix and that many UTF-8 bytes. A second
						// field 2 replaces the first.
						instance.url = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.startTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.endTime = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unlisted fields are skipped by wire type and discarded.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that ran past the limit leaves Position beyond it and is reported here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_SURVEY_INFO instance)
		{
			if (instance.has_versionID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.versionID);
			}
			// url is tested for null rather than has_url, so a url assigned null is left out even
			// though has_url reads true.
			if (instance.url != null)
			{
				// 18 is field 2 << 3 with wire type 2, the length-delimited form that the string's
				// byte count follows.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.url));
			}
			if (instance.has_startTime)
			{
				stream.WriteByte(24);
				// 24 and 32 are fields 3 and 4 as varints. Negative values are sign-extended to
				// ulong and take ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.startTime);
			}
			if (instance.has_endTime)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.endTime);
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_SURVEY_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_SURVEY_INFO instance)
		{
			// The body is built first because its byte count has to be written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_versionID { get { return m_isHave_versionID; } }
		public int versionID { get { return m_versionID; } set { m_versionID = value; m_isHave_versionID = true; } }
		public bool has_url { get { return m_isHave_url; } }
		public string url { get { return m_url; } set { m_url = value; m_isHave_url = true; } }
		public bool has_startTime { get { return m_isHave_startTime; } }
		public int startTime { get { return m_startTime; } set { m_startTime = value; m_isHave_startTime = true; } }
		public bool has_endTime { get { return m_isHave_endTime; } }
		public int endTime { get { return m_endTime; } set { m_endTime = value; m_isHave_endTime = true; } }
	}
}
