/*
 * Encodes and decodes a six-field protobuf message, made of two unsigned 64-bit values, three ints
 * and one UTF-8 string, with SilentOrbit's ProtocolParser. Read dispatches each key by its field
 * number, replaces earlier values, skips unknown fields, and either consumes the whole stream or
 * stops at an exact limit. Serialize emits fields in number order: scalars only after their setter
 * has run, and the string whenever it is non-null. The byte-array and length-prefixed writers wrap
 * Serialize.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FAMILY_INVITE_CONFIRM_PAK carries it to the server. Fields as used by
	/// GC_FAMILY_INVITE_CONFIRM_Handler.
	/// </summary>
	[Serializable]
	public class CG_FAMILY_INVITE_CONFIRM
	{
		/// <summary>
		/// Each m_isHave_ flag rises in its property setter, and nothing here lowers it. For
		/// inviterName, Serialize ignores the flag and tests the string instead.
		/// </summary>
		private bool m_isHave_inviterGuid;
		private ulong m_inviterGuid;
		private bool m_isHave_inviterFamilyGuid;
		private ulong m_inviterFamilyGuid;
		private bool m_isHave_agree;
		private int m_agree;
		private bool m_isHave_inviterName;
		private string m_inviterName;
		private bool m_isHave_job;
		private int m_job;
		private bool m_isHave_inviterSignCode;
		private int m_inviterSignCode;

		public static CG_FAMILY_INVITE_CONFIRM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FAMILY_INVITE_CONFIRM());
		}

		public static CG_FAMILY_INVITE_CONFIRM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FAMILY_INVITE_CONFIRM());
		}

		public static CG_FAMILY_INVITE_CONFIRM DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FAMILY_INVITE_CONFIRM());
		}

		public static CG_FAMILY_INVITE_CONFIRM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FAMILY_INVITE_CONFIRM());
		}

		public static CG_FAMILY_INVITE_CONFIRM Deserialize(byte[] buffer, CG_FAMILY_INVITE_CONFIRM instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FAMILY_INVITE_CONFIRM Deserialize(Stream stream, CG_FAMILY_INVITE_CONFIRM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FAMILY_INVITE_CONFIRM DeserializeLengthDelimited(Stream stream, CG_FAMILY_INVITE_CONFIRM instance)
		{
			// A prefix of 20 read at position 0 leaves position 1, so Read must stop exactly at
			// 21.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FAMILY_INVITE_CONFIRM DeserializeLength(Stream stream, int length, CG_FAMILY_INVITE_CONFIRM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FAMILY_INVITE_CONFIRM Read(Stream stream, long limit, CG_FAMILY_INVITE_CONFIRM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Returns -1 at end of stream, which ends an unbounded read normally but is an
				// error inside a limit.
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
						instance.inviterGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.inviterFamilyGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// The int fields are read as 64-bit varints and truncated to 32 bits,
						// which undoes the sign extension Serialize applies, so -1 round-trips.
						instance.agree = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Field 4 arrives length-delimited and is decoded to a string by
						// ReadString.
						instance.inviterName = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.job = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.inviterSignCode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Any other field number, including 7 and above, is skipped by its wire type
				// without changing the instance.
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit of 21, a last field that ends at 23 leaves the loop and throws here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FAMILY_INVITE_CONFIRM instance)
		{
			if (instance.has_inviterGuid)
			{
				// Tags 8, 16, 24, 40 and 48 are field numbers 1, 2, 3, 5 and 6 shifted left by
				// three with wire type 0.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.inviterGuid);
			}
			if (instance.has_inviterFamilyGuid)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, instance.inviterFamilyGuid);
			}
			if (instance.has_agree)
			{
				stream.WriteByte(24);
				// A negative agree sign-extends in the cast, so -1 becomes a ten-byte varint while
				// 1 takes a single byte.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.agree);
			}
			if (instance.inviterName != null)
			{
				// Tag 34 is field 4 with wire type 2; the string is written as a length followed
				// by its UTF-8 bytes.
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.inviterName));
			}
			if (instance.has_job)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.job);
			}
			if (instance.has_inviterSignCode)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.inviterSignCode);
			}
		}

		public static byte[] SerializeToBytes(CG_FAMILY_INVITE_CONFIRM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FAMILY_INVITE_CONFIRM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_inviterGuid { get { return m_isHave_inviterGuid; } }
		public ulong inviterGuid { get { return m_inviterGuid; } set { m_inviterGuid = value; m_isHave_inviterGuid = true; } }
		public bool has_inviterFamilyGuid { get { return m_isHave_inviterFamilyGuid; } }
		public ulong inviterFamilyGuid { get { return m_inviterFamilyGuid; } set { m_inviterFamilyGuid = value; m_isHave_inviterFamilyGuid = true; } }
		public bool has_agree { get { return m_isHave_agree; } }
		public int agree { get { return m_agree; } set { m_agree = value; m_isHave_agree = true; } }
		public bool has_inviterName { get { return m_isHave_inviterName; } }
		public string inviterName { get { return m_inviterName; } set { m_inviterName = value; m_isHave_inviterName = true; } }
		public bool has_job { get { return m_isHave_job; } }
		public int job { get { return m_job; } set { m_job = value; m_isHave_job = true; } }
		public bool has_inviterSignCode { get { return m_isHave_inviterSignCode; } }
		public int inviterSignCode { get { return m_inviterSignCode; } set { m_inviterSignCode = value; m_isHave_inviterSignCode = true; } }
	}
}
