/*
 * Holds one message of nine optional fields and converts it to and from protocol buffer bytes
 * using the SilentOrbit ProtocolParser helpers. Each public Deserialize overload either builds a
 * fresh instance or takes one, then hands it to Read. Read decodes tag by tag until the stream
 * ends or a byte limit is reached. Serialize writes the present fields in field-number order, and
 * SerializeToBytes and SerializeLengthDelimited wrap it. Every field has a presence flag that only
 * its property setter raises; Serialize checks those flags, except for the two strings, which it
 * writes whenever they are non-null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ADDBLACKLIST_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_ADDBLACKLIST
	{
		/// <summary>
		/// Each m_isHave_ flag starts false and turns true on any assignment to its property,
		/// including an assignment of zero, so a decoded zero is written out again by Serialize.
		/// </summary>
		private bool m_isHave_guid;
		private ulong m_guid;
		private bool m_isHave_Name;
		private string m_Name;
		private bool m_isHave_Prof;
		private int m_Prof;
		private bool m_isHave_Combat;
		private int m_Combat;
		private bool m_isHave_State;
		private int m_State;
		private bool m_isHave_TimeInfo;
		private uint m_TimeInfo;
		private bool m_isHave_PlayerSex;
		private int m_PlayerSex;
		private bool m_isHave_LittleHeadPicName;
		private string m_LittleHeadPicName;
		private bool m_isHave_Viplevel;
		private int m_Viplevel;

		public static CG_ADDBLACKLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ADDBLACKLIST());
		}

		public static CG_ADDBLACKLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ADDBLACKLIST());
		}

		public static CG_ADDBLACKLIST DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position: with Position at 10 and length 4, Read stops at
			// 14 and throws if the last field ends anywhere else.
			return Read(stream, stream.Position + length, new CG_ADDBLACKLIST());
		}

		public static CG_ADDBLACKLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ADDBLACKLIST());
		}

		/// <summary>
		/// Decoding into an existing instance overwrites only the fields found in the buffer;
		/// fields absent from it keep their earlier values and presence flags.
		/// </summary>
		public static CG_ADDBLACKLIST Deserialize(byte[] buffer, CG_ADDBLACKLIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ADDBLACKLIST Deserialize(Stream stream, CG_ADDBLACKLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ADDBLACKLIST DeserializeLengthDelimited(Stream stream, CG_ADDBLACKLIST instance)
		{
			// The length prefix is a varint, so a 300-byte body is preceded by the two bytes 172,
			// 2, and Read is then bounded to exactly those 300 bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ADDBLACKLIST DeserializeLength(Stream stream, int length, CG_ADDBLACKLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ADDBLACKLIST Read(Stream stream, long limit, CG_ADDBLACKLIST instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes is a normal end only for an unbounded read; under a
					// limit it means the stream ended before the declared length.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// A key packs the field number times 8 plus the wire type, so byte 18 decodes to
				// field 2 with wire type 2 (length-delimited).
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Zero is not a valid protocol buffer field number, so reaching it means the
					// input is corrupt or misaligned.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Assigning through the property raises the presence flag; if a field
						// number appears twice, the later value replaces the earlier one.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						// Signed ints arrive as 64-bit varints and the cast keeps the low 32 bits,
						// so the ten-byte encoding of -1 (all 64 bits set) comes back as -1.
						instance.Prof = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.Combat = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.State = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.TimeInfo = ProtocolParser.ReadUInt32(stream);
						continue;
					case 7:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.LittleHeadPicName = ProtocolParser.ReadString(stream);
						continue;
					case 9:
						instance.Viplevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Only field numbers without a case reach this point; SkipKey uses the key's wire
				// type to step over the value.
				ProtocolParser.SkipKey(stream, key);
			}
			// If the last field's value runs past the limit, Position ends beyond it; that case is
			// caught here, not by the loop condition.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ADDBLACKLIST instance)
		{
			// Tag byte 8 is field 1 with wire type 0 (varint); for example, guid 300 is written as
			// 8, 172, 2.
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
			// The strings are gated on null rather than on their flags, so a Name set to null is
			// omitted even though has_Name is true, and an empty string is written as tag 18
			// followed by length 0.
			if (instance.Name != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
			}
			if (instance.has_Prof)
			{
				stream.WriteByte(24);
				// Casting a negative int to ulong sign-extends it, so each negative value takes
				// ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Prof);
			}
			if (instance.has_Combat)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Combat);
			}
			if (instance.has_State)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.State);
			}
			if (instance.has_TimeInfo)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt32(stream, instance.TimeInfo);
			}
			if (instance.has_PlayerSex)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerSex);
			}
			if (instance.LittleHeadPicName != null)
			{
				stream.WriteByte(66);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.LittleHeadPicName));
			}
			if (instance.has_Viplevel)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Viplevel);
			}
		}

		public static byte[] SerializeToBytes(CG_ADDBLACKLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written, so the array's length is the exact
				// encoded size.
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ADDBLACKLIST instance)
		{
			// The body is serialized into a buffer first because its length has to be written
			// before it; DeserializeLengthDelimited reads the same prefix back.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The getters return the stored value even when the flag is false, so an unset zero and an
		/// assigned zero can be told apart only through the has_ properties.
		/// </summary>
		public bool has_guid { get { return m_isHave_guid; } }
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
		public bool has_Name { get { return m_isHave_Name; } }
		public string Name { get { return m_Name; } set { m_Name = value; m_isHave_Name = true; } }
		public bool has_Prof { get { return m_isHave_Prof; } }
		public int Prof { get { return m_Prof; } set { m_Prof = value; m_isHave_Prof = true; } }
		public bool has_Combat { get { return m_isHave_Combat; } }
		public int Combat { get { return m_Combat; } set { m_Combat = value; m_isHave_Combat = true; } }
		public bool has_State { get { return m_isHave_State; } }
		public int State { get { return m_State; } set { m_State = value; m_isHave_State = true; } }
		public bool has_TimeInfo { get { return m_isHave_TimeInfo; } }
		public uint TimeInfo { get { return m_TimeInfo; } set { m_TimeInfo = value; m_isHave_TimeInfo = true; } }
		public bool has_PlayerSex { get { return m_isHave_PlayerSex; } }
		public int PlayerSex { get { return m_PlayerSex; } set { m_PlayerSex = value; m_isHave_PlayerSex = true; } }
		public bool has_LittleHeadPicName { get { return m_isHave_LittleHeadPicName; } }
		public string LittleHeadPicName { get { return m_LittleHeadPicName; } set { m_LittleHeadPicName = value; m_isHave_LittleHeadPicName = true; } }
		public bool has_Viplevel { get { return m_isHave_Viplevel; } }
		public int Viplevel { get { return m_Viplevel; } set { m_Viplevel = value; m_isHave_Viplevel = true; } }
	}
}
