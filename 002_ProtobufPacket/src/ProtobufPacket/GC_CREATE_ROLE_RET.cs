/*
 * Converts a nine-field protobuf message between bytes and an object; the fields are integers, an
 * unsigned guid, a UTF-8 string name and a signed 64-bit createroletime. The Deserialize overloads
 * choose where reading ends and call Read. Read dispatches on field numbers 1 to 9 and stores each
 * value through a setter that also raises its presence flag. Serialize writes fields in field
 * order. Every field except name is guarded by its flag, and name is written whenever it is
 * non-null. The length-delimited pair wraps the SerializeToBytes output in a varint byte count.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CREATE_ROLE_RET_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CREATE_ROLE_RET
	{
		private bool m_isHave_createresult;
		private int m_createresult;
		private bool m_isHave_guid;
		private ulong m_guid;
		/// <summary>
		/// Raised by the name setter even when null is assigned; Serialize looks at the string
		/// itself rather than at this flag.
		/// </summary>
		private bool m_isHave_name;
		private string m_name;
		private bool m_isHave_profession;
		private int m_profession;
		private bool m_isHave_sex;
		private int m_sex;
		private bool m_isHave_bodyvisual;
		private int m_bodyvisual;
		private bool m_isHave_facevisual;
		private int m_facevisual;
		private bool m_isHave_hairvisual;
		private int m_hairvisual;
		/// <summary>
		/// The only field held as a signed 64-bit value; it goes through the full varint without
		/// being cut short.
		/// </summary>
		private bool m_isHave_createroletime;
		private long m_createroletime;

		public static GC_CREATE_ROLE_RET Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CREATE_ROLE_RET());
		}

		public static GC_CREATE_ROLE_RET DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_CREATE_ROLE_RET());
		}

		public static GC_CREATE_ROLE_RET DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_CREATE_ROLE_RET());
		}

		public static GC_CREATE_ROLE_RET Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CREATE_ROLE_RET());
		}

		public static GC_CREATE_ROLE_RET Deserialize(byte[] buffer, GC_CREATE_ROLE_RET instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CREATE_ROLE_RET Deserialize(Stream stream, GC_CREATE_ROLE_RET instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_CREATE_ROLE_RET DeserializeLengthDelimited(Stream stream, GC_CREATE_ROLE_RET instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The prefix is consumed first, so the limit is measured from the body's first byte.
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CREATE_ROLE_RET DeserializeLength(Stream stream, int length, GC_CREATE_ROLE_RET instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CREATE_ROLE_RET Read(Stream stream, long limit, GC_CREATE_ROLE_RET instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// In a bounded read, end of data before the limit means a truncated body.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Only the low 32 bits are kept, so a sign-extended -2
						// (0xFFFFFFFFFFFFFFFE) reads back as -2.
						instance.createresult = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Counterpart of the length-prefixed UTF-8 bytes that Serialize writes
						// under key 26.
						instance.name = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.bodyvisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.facevisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.hairvisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						// The cast keeps all 64 bits, so negative values come through:
						// 0xFFFFFFFFFFFFFFFF becomes -1.
						instance.createroletime = (long)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when a field's bytes crossed the limit, for example a name whose length runs
			// past the limit but not past the stream's end.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CREATE_ROLE_RET instance)
		{
			if (instance.has_createresult)
			{
				// 8 is field 1 shifted left three bits with wire type 0; the varint keys below
				// follow as field times 8: 16, 32, 40, 48, 56, 64, 72.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.createresult);
			}
			if (instance.has_guid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			if (instance.name != null)
			{
				// 26 is field 3 times 8 plus wire type 2 (length-delimited); WriteBytes writes the
				// byte count as a varint, then the bytes.
				stream.WriteByte(26);
				// The text is encoded as UTF-8, so the length is counted in bytes, not characters:
				// "é" takes 2 bytes.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
			if (instance.has_profession)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
			if (instance.has_sex)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sex);
			}
			if (instance.has_bodyvisual)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bodyvisual);
			}
			if (instance.has_facevisual)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.facevisual);
			}
			if (instance.has_hairvisual)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.hairvisual);
			}
			if (instance.has_createroletime)
			{
				stream.WriteByte(72);
				// The long is reinterpreted bit for bit as ulong, so a negative value takes ten
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.createroletime);
			}
		}

		public static byte[] SerializeToBytes(GC_CREATE_ROLE_RET instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CREATE_ROLE_RET instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body's byte count as a varint; a 300-byte body gets the two-byte
			// prefix 0xAC 0x02.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_createresult { get { return m_isHave_createresult; } }
		public int createresult { get { return m_createresult; } set { m_createresult = value; m_isHave_createresult = true; } }
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
		public bool has_sex { get { return m_isHave_sex; } }
		public int sex { get { return m_sex; } set { m_sex = value; m_isHave_sex = true; } }
		public bool has_bodyvisual { get { return m_isHave_bodyvisual; } }
		public int bodyvisual { get { return m_bodyvisual; } set { m_bodyvisual = value; m_isHave_bodyvisual = true; } }
		public bool has_facevisual { get { return m_isHave_facevisual; } }
		public int facevisual { get { return m_facevisual; } set { m_facevisual = value; m_isHave_facevisual = true; } }
		public bool has_hairvisual { get { return m_isHave_hairvisual; } }
		public int hairvisual { get { return m_hairvisual; } set { m_hairvisual = value; m_isHave_hairvisual = true; } }
		public bool has_createroletime { get { return m_isHave_createroletime; } }
		public long createroletime { get { return m_createroletime; } set { m_createroletime = value; m_isHave_createroletime = true; } }
	}
}
