/*
 * Carries seven optional protobuf fields: strings in fields 1 and 7 and integers in fields 2
 * through 6, each backed by a value and a presence flag raised by its setter. Read dispatches on
 * field number and assigns through those setters, so any field met on the wire becomes present and
 * a repeat replaces the earlier value. Serialize writes the fields in ascending number order. It
 * chooses the integers by their flags but the strings by whether they are non-null. Each
 * deserializing overload ends in Read and differs only in byte source and limit.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CREATE_ROLE_PAK carries it to the server. Fields as used by
	/// AppearanceCreateWindow.
	/// </summary>
	[Serializable]
	public class CG_CREATE_ROLE
	{
		/// <summary>
		/// Value and flag pairs; no code here lowers a flag once set. has_name and
		/// has_activationcode are exposed to callers, but Serialize does not read them.
		/// </summary>
		private bool m_isHave_name;
		private string m_name;
		private bool m_isHave_sex;
		private int m_sex;
		private bool m_isHave_profession;
		private int m_profession;
		private bool m_isHave_defaultbodyvisual;
		private int m_defaultbodyvisual;
		private bool m_isHave_defaultfacevisual;
		private int m_defaultfacevisual;
		private bool m_isHave_defaulthairvisual;
		private int m_defaulthairvisual;
		private bool m_isHave_activationcode;
		private string m_activationcode;

		public static CG_CREATE_ROLE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CREATE_ROLE());
		}

		public static CG_CREATE_ROLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CREATE_ROLE());
		}

		public static CG_CREATE_ROLE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CREATE_ROLE());
		}

		public static CG_CREATE_ROLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CREATE_ROLE());
		}

		public static CG_CREATE_ROLE Deserialize(byte[] buffer, CG_CREATE_ROLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CREATE_ROLE Deserialize(Stream stream, CG_CREATE_ROLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CREATE_ROLE DeserializeLengthDelimited(Stream stream, CG_CREATE_ROLE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CREATE_ROLE DeserializeLength(Stream stream, int length, CG_CREATE_ROLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CREATE_ROLE Read(Stream stream, long limit, CG_CREATE_ROLE instance)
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
						// Field 1 is length-delimited; ReadString consumes its length prefix and
						// body, leaving Position at the next key.
						instance.name = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// Fields 2 to 6 share one pattern: a 64-bit varint narrowed to int by
						// keeping the low 32 bits; for example, bytes 16, 1 set sex to 1 and raise
						// has_sex.
						instance.sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.defaultbodyvisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.defaultfacevisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.defaulthairvisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.activationcode = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CREATE_ROLE instance)
		{
			// Tag 10 is (1 << 3) | 2, field 1 length-delimited, followed by the UTF-8 byte count
			// and the bytes; name "abc" becomes 10, 3, 97, 98, 99, and the count is in bytes, not
			// characters. The test is on null, not has_name, so assigning null raises has_name yet
			// writes nothing.
			if (instance.name != null)
			{
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
			if (instance.has_sex)
			{
				// Integer tags step by 8 because each is the field number shifted left three bits
				// with varint wire type 0: field 2 gives 16, 3 gives 24, and so on up to 6 giving
				// 48.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sex);
			}
			if (instance.has_profession)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
			if (instance.has_defaultbodyvisual)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.defaultbodyvisual);
			}
			if (instance.has_defaultfacevisual)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.defaultfacevisual);
			}
			if (instance.has_defaulthairvisual)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.defaulthairvisual);
			}
			if (instance.activationcode != null)
			{
				// Tag 58 is (7 << 3) | 2, field 7 length-delimited, encoded the same way as name.
				stream.WriteByte(58);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.activationcode));
			}
		}

		public static byte[] SerializeToBytes(CG_CREATE_ROLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CREATE_ROLE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix holds the whole body length; with only sex 1 and profession 2 set, the
			// body is 16, 1, 24, 2 and the prefix is 4.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_name { get { return m_isHave_name; } }
		/// <summary>
		/// Assigning through this setter is what makes has_name true; Read uses it too, so a
		/// decoded name reports present.
		/// </summary>
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
		public bool has_sex { get { return m_isHave_sex; } }
		public int sex { get { return m_sex; } set { m_sex = value; m_isHave_sex = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
		public bool has_defaultbodyvisual { get { return m_isHave_defaultbodyvisual; } }
		public int defaultbodyvisual { get { return m_defaultbodyvisual; } set { m_defaultbodyvisual = value; m_isHave_defaultbodyvisual = true; } }
		public bool has_defaultfacevisual { get { return m_isHave_defaultfacevisual; } }
		public int defaultfacevisual { get { return m_defaultfacevisual; } set { m_defaultfacevisual = value; m_isHave_defaultfacevisual = true; } }
		public bool has_defaulthairvisual { get { return m_isHave_defaulthairvisual; } }
		public int defaulthairvisual { get { return m_defaulthairvisual; } set { m_defaulthairvisual = value; m_isHave_defaulthairvisual = true; } }
		public bool has_activationcode { get { return m_isHave_activationcode; } }
		public string activationcode { get { return m_activationcode; } set { m_activationcode = value; m_isHave_activationcode = true; } }
	}
}
