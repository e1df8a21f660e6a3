/*
 * Holds six optional values, five strings and one int, and maps them one to one onto protobuf
 * fields 1 to 6. Read decodes them from a stream, and Serialize writes them back in field order.
 * The Deserialize overloads pick the instance and the stop point and then defer to Read.
 * SerializeToBytes and SerializeLengthDelimited wrap Serialize. Each property setter also raises a
 * matching has_ flag. Only appid's flag decides whether that value is written; the strings are
 * written whenever they are non-null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GIVESIGN_FORPIC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GIVESIGN_FORPIC
	{
		/// <summary>
		/// Each has_ flag is set by its property setter and never cleared. Assigning null to a
		/// string therefore still reports it as present.
		/// </summary>
		private bool m_isHave_bucketname;
		private string m_bucketname;
		private bool m_isHave_appid;
		private int m_appid;
		private bool m_isHave_sign;
		private string m_sign;
		private bool m_isHave_filePath;
		private string m_filePath;
		private bool m_isHave_fileId;
		private string m_fileId;
		private bool m_isHave_reqSignType;
		private string m_reqSignType;

		public static GC_GIVESIGN_FORPIC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GIVESIGN_FORPIC());
		}

		public static GC_GIVESIGN_FORPIC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GIVESIGN_FORPIC());
		}

		public static GC_GIVESIGN_FORPIC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GIVESIGN_FORPIC());
		}

		public static GC_GIVESIGN_FORPIC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GIVESIGN_FORPIC());
		}

		public static GC_GIVESIGN_FORPIC Deserialize(byte[] buffer, GC_GIVESIGN_FORPIC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GIVESIGN_FORPIC Deserialize(Stream stream, GC_GIVESIGN_FORPIC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GIVESIGN_FORPIC DeserializeLengthDelimited(Stream stream, GC_GIVESIGN_FORPIC instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GIVESIGN_FORPIC DeserializeLength(Stream stream, int length, GC_GIVESIGN_FORPIC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GIVESIGN_FORPIC Read(Stream stream, long limit, GC_GIVESIGN_FORPIC instance)
		{
			// With a negative limit the || short-circuits, so Read itself never queries Position
			// on unbounded reads.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte is already consumed here, so ReadKey is handed that byte
				// along with the stream.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// ReadString takes a varint length and then that many bytes. A repeated
						// occurrence of the same field replaces the earlier string.
						instance.bucketname = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// Values written from a negative int come back intact, because truncating
						// the 64-bit varint to int restores the same bits.
						instance.appid = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.sign = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.filePath = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.fileId = ProtocolParser.ReadString(stream);
						continue;
					case 6:
						instance.reqSignType = ProtocolParser.ReadString(stream);
						continue;
				}
				// Any field number other than 1 to 6 is skipped according to its wire type, which
				// lets newer senders add fields.
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when a string length points past the limit, leaving Position beyond it.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GIVESIGN_FORPIC instance)
		{
			// Strings are tested for null rather than through their has_ flags, so an empty string
			// "" is still written, as key 10 plus a zero length.
			if (instance.bucketname != null)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.bucketname));
			}
			if (instance.has_appid)
			{
				// appid is written only when has_appid is true, so a value never assigned is left
				// out even though it reads as 0.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.appid);
			}
			if (instance.sign != null)
			{
				// 26 = (3 << 3) | 2: field 3, length-delimited.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.sign));
			}
			if (instance.filePath != null)
			{
				// 34 = (4 << 3) | 2: field 4, length-delimited.
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.filePath));
			}
			if (instance.fileId != null)
			{
				// 42 = (5 << 3) | 2: field 5, length-delimited.
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.fileId));
			}
			if (instance.reqSignType != null)
			{
				// 50 = (6 << 3) | 2: field 6, length-delimited.
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.reqSignType));
			}
		}

		public static byte[] SerializeToBytes(GC_GIVESIGN_FORPIC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GIVESIGN_FORPIC instance)
		{
			// Serializing into a buffer first gives the exact length for the prefix. The message
			// is therefore held in memory twice for a moment.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_bucketname { get { return m_isHave_bucketname; } }
		public string bucketname { get { return m_bucketname; } set { m_bucketname = value; m_isHave_bucketname = true; } }
		public bool has_appid { get { return m_isHave_appid; } }
		public int appid { get { return m_appid; } set { m_appid = value; m_isHave_appid = true; } }
		public bool has_sign { get { return m_isHave_sign; } }
		public string sign { get { return m_sign; } set { m_sign = value; m_isHave_sign = true; } }
		public bool has_filePath { get { return m_isHave_filePath; } }
		public string filePath { get { return m_filePath; } set { m_filePath = value; m_isHave_filePath = true; } }
		public bool has_fileId { get { return m_isHave_fileId; } }
		public string fileId { get { return m_fileId; } set { m_fileId = value; m_isHave_fileId = true; } }
		public bool has_reqSignType { get { return m_isHave_reqSignType; } }
		public string reqSignType { get { return m_reqSignType; } set { m_reqSignType = value; m_isHave_reqSignType = true; } }
	}
}
