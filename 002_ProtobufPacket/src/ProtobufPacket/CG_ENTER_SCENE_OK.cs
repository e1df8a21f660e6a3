/*
 * Carries seven optional fields, four of them strings, between an object and the protobuf wire
 * format. Each setter records presence in a paired m_isHave_ flag. Serialize writes an int only
 * when its flag is set, so an explicitly set zero is still sent while an untouched field is
 * omitted. Strings are written whenever they are non-null, whatever their flag says. Read assigns
 * through the same setters, so after deserializing, the has_ properties report which fields
 * appeared in the input.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ENTER_SCENE_OK_PAK carries it to the server. Fields as used by
	/// GameSceneLogic.
	/// </summary>
	[Serializable]
	public class CG_ENTER_SCENE_OK
	{
		/// <summary>
		/// Each value field has a presence flag beside it; the flag is only ever set to true, by
		/// the property setter, and nothing here clears it.
		/// </summary>
		private bool m_isHave_isOK;
		private int m_isOK;
		private bool m_isHave_OKCount;
		private int m_OKCount;
		private bool m_isHave_noticetip;
		private string m_noticetip;
		private bool m_isHave_noticecon;
		private string m_noticecon;
		private bool m_isHave_restype;
		private string m_restype;
		private bool m_isHave_ressubtype;
		private string m_ressubtype;
		private bool m_isHave_resData;
		private int m_resData;

		public static CG_ENTER_SCENE_OK Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ENTER_SCENE_OK());
		}

		public static CG_ENTER_SCENE_OK DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ENTER_SCENE_OK());
		}

		public static CG_ENTER_SCENE_OK DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ENTER_SCENE_OK());
		}

		public static CG_ENTER_SCENE_OK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ENTER_SCENE_OK());
		}

		public static CG_ENTER_SCENE_OK Deserialize(byte[] buffer, CG_ENTER_SCENE_OK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ENTER_SCENE_OK Deserialize(Stream stream, CG_ENTER_SCENE_OK instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ENTER_SCENE_OK DeserializeLengthDelimited(Stream stream, CG_ENTER_SCENE_OK instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ENTER_SCENE_OK DeserializeLength(Stream stream, int length, CG_ENTER_SCENE_OK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ENTER_SCENE_OK Read(Stream stream, long limit, CG_ENTER_SCENE_OK instance)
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
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The varint is read as 64 bits and truncated to int, so a negative value
						// written as a 10-byte varint, such as -1 sent as 0xFFFFFFFFFFFFFFFF,
						// comes back as -1.
						instance.isOK = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.OKCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// A length-delimited field: the byte count comes first, then that many
						// bytes of text; Serialize below encodes these strings as UTF-8.
						instance.noticetip = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.noticecon = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.restype = ProtocolParser.ReadString(stream);
						continue;
					case 6:
						instance.ressubtype = ProtocolParser.ReadString(stream);
						continue;
					case 7:
						instance.resData = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit, ending anywhere but exactly on it means the last field ran past the
			// declared message length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ENTER_SCENE_OK instance)
		{
			// Key bytes are the field number shifted left three bits plus the wire type: field 1
			// as a varint is 1<<3|0 = 8, field 2 is 16 and field 7 is 56.
			if (instance.has_isOK)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isOK);
			}
			if (instance.has_OKCount)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OKCount);
			}
			if (instance.noticetip != null)
			{
				// Strings use wire type 2, so field 3 gives 3<<3|2 = 26, and fields 4 to 6 give
				// 34, 42 and 50. Setting one of them to null marks it present but writes nothing.
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.noticetip));
			}
			if (instance.noticecon != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.noticecon));
			}
			if (instance.restype != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.restype));
			}
			if (instance.ressubtype != null)
			{
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.ressubtype));
			}
			if (instance.has_resData)
			{
				stream.WriteByte(56);
				// A negative resData cast to ulong becomes a large value and takes ten varint
				// bytes, so -1 writes 56 followed by ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.resData);
			}
		}

		public static byte[] SerializeToBytes(CG_ENTER_SCENE_OK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ENTER_SCENE_OK instance)
		{
			// The body is built in a separate buffer first so its byte length can be written as a
			// varint prefix ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isOK { get { return m_isHave_isOK; } }
		/// <summary>
		/// Assigning any value, including 0, sets has_isOK, which makes Serialize emit the field.
		/// </summary>
		public int isOK { get { return m_isOK; } set { m_isOK = value; m_isHave_isOK = true; } }
		public bool has_OKCount { get { return m_isHave_OKCount; } }
		public int OKCount { get { return m_OKCount; } set { m_OKCount = value; m_isHave_OKCount = true; } }
		public bool has_noticetip { get { return m_isHave_noticetip; } }
		public string noticetip { get { return m_noticetip; } set { m_noticetip = value; m_isHave_noticetip = true; } }
		public bool has_noticecon { get { return m_isHave_noticecon; } }
		public string noticecon { get { return m_noticecon; } set { m_noticecon = value; m_isHave_noticecon = true; } }
		public bool has_restype { get { return m_isHave_restype; } }
		public string restype { get { return m_restype; } set { m_restype = value; m_isHave_restype = true; } }
		public bool has_ressubtype { get { return m_isHave_ressubtype; } }
		public string ressubtype { get { return m_ressubtype; } set { m_ressubtype = value; m_isHave_ressubtype = true; } }
		public bool has_resData { get { return m_isHave_resData; } }
		public int resData { get { return m_resData; } set { m_resData = value; m_isHave_resData = true; } }
	}
}
