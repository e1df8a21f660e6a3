/*
 * Converts one player-appearance message between a class instance and protocol buffer wire bytes.
 * Every Deserialize overload builds or takes an instance and passes it to Read, which walks
 * key/value pairs until the stream ends or a byte limit is reached. Serialize writes one key byte
 * plus a value for each field that counts as present, and SerializeToBytes and
 * SerializeLengthDelimited build on it. Each property setter also raises its m_isHave_ flag, and
 * Serialize reads those flags, so a field counts as present once it has been assigned, even to
 * zero. Field 1 nests a _CHARBASEATTR message; fields 2 to 13 are integers.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_CREATE_ZOMBIEPLAYER_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_CREATE_ZOMBIEPLAYER
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value field below it. Only the property setter sets
		/// it, and nothing here clears it, so it records whether the field was ever assigned,
		/// either by a caller or by Read.
		/// </summary>
		private bool m_isHave_charBaseAttr;
		/// <summary>
		/// Nested message for wire field 1; it stays null until a field-1 entry is read or a caller
		/// assigns it.
		/// </summary>
		private _CHARBASEATTR m_charBaseAttr;
		private bool m_isHave_profession;
		private int m_profession;
		private bool m_isHave_sex;
		private int m_sex;
		private bool m_isHave_bodyVisualId;
		private int m_bodyVisualId;
		private bool m_isHave_faceVisualId;
		private int m_faceVisualId;
		private bool m_isHave_HairVisualId;
		private int m_HairVisualId;
		private bool m_isHave_weaponVisualId;
		private int m_weaponVisualId;
		private bool m_isHave_talismanVisualId;
		private int m_talismanVisualId;
		private bool m_isHave_FollowTargetObjId;
		private int m_FollowTargetObjId;
		private bool m_isHave_WeaponRefineVisual;
		private int m_WeaponRefineVisual;
		private bool m_isHave_WeaponPolishVisual;
		private int m_WeaponPolishVisual;
		private bool m_isHave_BodyColorvisual;
		private int m_BodyColorvisual;
		private bool m_isHave_BWPvPEffigyIndex;
		private int m_BWPvPEffigyIndex;

		/// <summary>
		/// Passes limit -1, so parsing runs to the end of the stream. The stream must be positioned
		/// at the first key and must hold nothing after the message.
		/// </summary>
		public static GC_CREATE_ZOMBIEPLAYER Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_CREATE_ZOMBIEPLAYER());
		}

		public static GC_CREATE_ZOMBIEPLAYER DeserializeLengthDelimited(Stream stream)
		{
			// Reads a varint length prefix first, then exactly that many bytes; this matches the
			// framing written by SerializeLengthDelimited.
			return DeserializeLengthDelimited(stream, new GC_CREATE_ZOMBIEPLAYER());
		}

		public static GC_CREATE_ZOMBIEPLAYER DeserializeLength(Stream stream, int length)
		{
			// The caller supplies the length, so no prefix is read. The limit is absolute: for
			// example, position 10 and length 6 stop at 16.
			return Read(stream, stream.Position + length, new GC_CREATE_ZOMBIEPLAYER());
		}

		public static GC_CREATE_ZOMBIEPLAYER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_CREATE_ZOMBIEPLAYER());
		}

		public static GC_CREATE_ZOMBIEPLAYER Deserialize(byte[] buffer, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// The MemoryStream is disposed after Read returns; the returned instance keeps no
			// reference to it.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_CREATE_ZOMBIEPLAYER Deserialize(Stream stream, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// An existing instance has only the fields present in the input overwritten. Others
			// keep their old values and has_ flags, so pass a fresh instance unless merging is
			// wanted.
			return Read(stream, -1, instance);
		}

		public static GC_CREATE_ZOMBIEPLAYER DeserializeLengthDelimited(Stream stream, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// The prefix is widened to long before it is added to Position, so the limit marks
			// where this message ends inside a larger stream.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_CREATE_ZOMBIEPLAYER DeserializeLength(Stream stream, int length, GC_CREATE_ZOMBIEPLAYER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_CREATE_ZOMBIEPLAYER Read(Stream stream, long limit, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// Position is checked only before each key, so a value that straddles the limit is
			// caught by the check after the loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream is a normal finish only when there is no limit; with a limit it
				// means the input was cut short of its declared length.
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// ReadKey takes the first byte, already read, and decodes the full varint key into
				// field number and wire type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is not valid in protocol buffers, so it signals corrupt or
					// misaligned input.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Field 1 is a nested message read through its own length prefix; a second
						// occurrence replaces the earlier object rather than merging into it.
						instance.charBaseAttr = _CHARBASEATTR.DeserializeLengthDelimited(stream);
						continue;
					case 2:
						// Integers arrive as varints read into a ulong and truncated to int. A
						// negative value that Serialize wrote as ten bytes, such as -1 as
						// 0xFFFFFFFFFFFFFFFF, therefore comes back as -1.
						instance.profession = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.sex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.bodyVisualId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.faceVisualId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.HairVisualId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.weaponVisualId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 8:
						instance.talismanVisualId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.FollowTargetObjId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 10:
						instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 11:
						instance.WeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.BodyColorvisual = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.BWPvPEffigyIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Reached only for field numbers not in the switch. SkipKey steps over the value
				// according to its wire type, so the following keys stay aligned.
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit, stopping anywhere other than exactly on it means the last value
			// crossed the declared boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// Presence of the nested message is taken from the reference, not from
			// has_charBaseAttr. Assigning null therefore sets the flag yet writes nothing.
			if (instance.charBaseAttr != null)
			{
				// Key bytes are (field << 3) | wire type: 10 is field 1 with type 2,
				// length-delimited.
				stream.WriteByte(10);
				_CHARBASEATTR.SerializeLengthDelimited(stream, instance.charBaseAttr);
			}
			if (instance.has_profession)
			{
				// 16 is field 2 with wire type 0, varint; each later key adds 8 for the next
				// field, reaching 104 for field 13.
				stream.WriteByte(16);
				// Casting the int to ulong sign-extends it, so a negative value takes ten varint
				// bytes while a non-negative one takes one to five.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.profession);
			}
			if (instance.has_sex)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sex);
			}
			if (instance.has_bodyVisualId)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.bodyVisualId);
			}
			if (instance.has_faceVisualId)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.faceVisualId);
			}
			if (instance.has_HairVisualId)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HairVisualId);
			}
			if (instance.has_weaponVisualId)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.weaponVisualId);
			}
			if (instance.has_talismanVisualId)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.talismanVisualId);
			}
			if (instance.has_FollowTargetObjId)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FollowTargetObjId);
			}
			if (instance.has_WeaponRefineVisual)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponRefineVisual);
			}
			if (instance.has_WeaponPolishVisual)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponPolishVisual);
			}
			if (instance.has_BodyColorvisual)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyColorvisual);
			}
			if (instance.has_BWPvPEffigyIndex)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.BWPvPEffigyIndex);
			}
		}

		public static byte[] SerializeToBytes(GC_CREATE_ZOMBIEPLAYER instance)
		{
			// Serializes into a growable MemoryStream and returns its contents; an instance with
			// no fields set yields an empty array.
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_CREATE_ZOMBIEPLAYER instance)
		{
			// The body goes to a buffer first because its byte count must be written ahead of it
			// as a varint prefix.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Getters return the stored value even when the has_ flag is false, so an unset field
		/// reads as null or 0. Check has_ to tell an unset field from zero.
		/// </summary>
		public bool has_charBaseAttr { get { return m_isHave_charBaseAttr; } }
		public _CHARBASEATTR charBaseAttr { get { return m_charBaseAttr; } set { m_charBaseAttr = value; m_isHave_charBaseAttr = true; } }
		public bool has_profession { get { return m_isHave_profession; } }
		public int profession { get { return m_profession; } set { m_profession = value; m_isHave_profession = true; } }
		public bool has_sex { get { return m_isHave_sex; } }
		public int sex { get { return m_sex; } set { m_sex = value; m_isHave_sex = true; } }
		public bool has_bodyVisualId { get { return m_isHave_bodyVisualId; } }
		public int bodyVisualId { get { return m_bodyVisualId; } set { m_bodyVisualId = value; m_isHave_bodyVisualId = true; } }
		public bool has_faceVisualId { get { return m_isHave_faceVisualId; } }
		public int faceVisualId { get { return m_faceVisualId; } set { m_faceVisualId = value; m_isHave_faceVisualId = true; } }
		public bool has_HairVisualId { get { return m_isHave_HairVisualId; } }
		public int HairVisualId { get { return m_HairVisualId; } set { m_HairVisualId = value; m_isHave_HairVisualId = true; } }
		public bool has_weaponVisualId { get { return m_isHave_weaponVisualId; } }
		public int weaponVisualId { get { return m_weaponVisualId; } set { m_weaponVisualId = value; m_isHave_weaponVisualId = true; } }
		public bool has_talismanVisualId { get { return m_isHave_talismanVisualId; } }
		public int talismanVisualId { get { return m_talismanVisualId; } set { m_talismanVisualId = value; m_isHave_talismanVisualId = true; } }
		public bool has_FollowTargetObjId { get { return m_isHave_FollowTargetObjId; } }
		public int FollowTargetObjId { get { return m_FollowTargetObjId; } set { m_FollowTargetObjId = value; m_isHave_FollowTargetObjId = true; } }
		public bool has_WeaponRefineVisual { get { return m_isHave_WeaponRefineVisual; } }
		public int WeaponRefineVisual { get { return m_WeaponRefineVisual; } set { m_WeaponRefineVisual = value; m_isHave_WeaponRefineVisual = true; } }
		public bool has_WeaponPolishVisual { get { return m_isHave_WeaponPolishVisual; } }
		public int WeaponPolishVisual { get { return m_WeaponPolishVisual; } set { m_WeaponPolishVisual = value; m_isHave_WeaponPolishVisual = true; } }
		public bool has_BodyColorvisual { get { return m_isHave_BodyColorvisual; } }
		public int BodyColorvisual { get { return m_BodyColorvisual; } set { m_BodyColorvisual = value; m_isHave_BodyColorvisual = true; } }
		public bool has_BWPvPEffigyIndex { get { return m_isHave_BWPvPEffigyIndex; } }
		public int BWPvPEffigyIndex { get { return m_BWPvPEffigyIndex; } set { m_BWPvPEffigyIndex = value; m_isHave_BWPvPEffigyIndex = true; } }
	}
}
