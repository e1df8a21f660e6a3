/*
 * Converts a report message to and from protocol buffer wire bytes. The message has four optional
 * fields: a 64-bit character id, two strings and an integer. The Deserialize overloads only choose
 * where reading stops and then call Read. Read assigns each known field through its setter and
 * skips unknown ones. Serialize writes fields in number order, testing the numeric fields by their
 * has_ flags but the string fields by null. The byte-array and length-prefixed writers wrap
 * Serialize, and strings are written as UTF-8 bytes.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REPORT_TOGM_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Attributes.
	/// </summary>
	[Serializable]
	public class CG_REPORT_TOGM
	{
		private bool m_isHave_charguid;
		private ulong m_charguid;
		private bool m_isHave_charname;
		/// <summary>
		/// Null until set. Serialize writes it whenever it is not null, without looking at
		/// m_isHave_charname.
		/// </summary>
		private string m_charname;
		private bool m_isHave_charchat;
		private string m_charchat;
		private bool m_isHave_profession;
		private int m_profession;

		public static CG_REPORT_TOGM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REPORT_TOGM());
		}

		public static CG_REPORT_TOGM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REPORT_TOGM());
		}

		public static CG_REPORT_TOGM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_REPORT_TOGM());
		}

		public static CG_REPORT_TOGM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REPORT_TOGM());
		}

		public static CG_REPORT_TOGM Deserialize(byte[] buffer, CG_REPORT_TOGM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REPORT_TOGM Deserialize(Stream stream, CG_REPORT_TOGM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REPORT_TOGM DeserializeLengthDelimited(Stream stream, CG_REPORT_TOGM instance)
		{
			// Reads the varint body length, then bounds Read so that the string fields cannot run
			// past the body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REPORT_TOGM DeserializeLength(Stream stream, int length, CG_REPORT_TOGM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REPORT_TOGM Read(Stream stream, long limit, CG_REPORT_TOGM instance)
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
						instance.charguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Field 2 is length-delimited: a varint byte count, then the bytes that
						// ReadString decodes. A repeated field replaces the earlier string.
						instance.charname = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.charchat = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// Narrowed from the 64-bit varint to int, like the other integer fields.
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Also catches a string whose declared length carried reading beyond the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REPORT_TOGM instance)
		{
			if (instance.has_charguid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.charguid);
			}
			// Assigning null through the setter sets has_charname but writes nothing. An empty
			// string is written as key 18 followed by length 0.
			if (instance.charname != null)
			{
				// 18 is field 2 with wire type 2 (2 << 3 | 2), and 26 below is field 3 built the
				// same way. The name "Ann" becomes 12 03 41 6E 6E in hex.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.charname));
			}
			if (instance.charchat != null)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.charchat));
			}
			if (instance.has_profession)
			{
				// 32 is field 4 as a varint (4 << 3 | 0).
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
		}

		public static byte[] SerializeToBytes(CG_REPORT_TOGM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REPORT_TOGM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The buffer is built first, because the UTF-8 byte counts of the strings are not
			// known until encoding.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_charguid { get { return m_isHave_charguid; } }
		public ulong charguid { get { return m_charguid; } set { m_charguid = value; m_isHave_charguid = true; } }
		public bool has_charname { get { return m_isHave_charname; } }
		public string charname { get { return m_charname; } set { m_charname = value; m_isHave_charname = true; } }
		public bool has_charchat { get { return m_isHave_charchat; } }
		public string charchat { get { return m_charchat; } set { m_charchat = value; m_isHave_charchat = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
	}
}
