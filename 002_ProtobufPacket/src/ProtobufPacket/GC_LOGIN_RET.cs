/*
 * Holds the server's reply to a login and converts it to and from protobuf wire bytes. Six scalar
 * fields each pair a value with a has_ flag that only the setter raises, and Serialize writes only
 * the flagged ones. Thirteen lists carry one element per role and are written with one key per
 * element. Deserialize(byte[]) wraps the buffer in a MemoryStream and passes it to
 * Deserialize(Stream, instance), which reads keys until the stream ends and routes each one by
 * field number into a property or a list; SerializeToBytes runs Serialize into a MemoryStream and
 * returns its contents.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// The answer to CG_LOGIN. result 0 is success; 1 is a failed token check (validateresult tells
	/// why, sdkerrorcode and sdkerrormsg what the sign-in service said); the other codes are the ones
	/// ServerChooseWindow.LoginResult shows. On success the account's roles on this server follow, one
	/// entry of each role list per role, in the same order.
	/// </summary>
	[global::System.Serializable]
	public class GC_LOGIN_RET
	{
		/// <summary>
		/// Each scalar is stored as a value plus a presence flag. Serialize checks the flag, not
		/// the value, so a result of 0 that was set is sent while one never set is left out.
		/// Nothing in the class clears a flag once it is set.
		/// </summary>
		private bool m_isHave_result;
		private int m_result;
		public bool has_result { get { return m_isHave_result; } }
		public int result
		{
			get { return m_result; }
			set { m_result = value; m_isHave_result = true; }
		}

		private bool m_isHave_validateresult;
		private int m_validateresult;
		public bool has_validateresult { get { return m_isHave_validateresult; } }
		public int validateresult
		{
			get { return m_validateresult; }
			set { m_validateresult = value; m_isHave_validateresult = true; }
		}

		private bool m_isHave_sdkerrorcode;
		private int m_sdkerrorcode;
		public bool has_sdkerrorcode { get { return m_isHave_sdkerrorcode; } }
		public int sdkerrorcode
		{
			get { return m_sdkerrorcode; }
			set { m_sdkerrorcode = value; m_isHave_sdkerrorcode = true; }
		}

		private bool m_isHave_sdkerrormsg;
		/// <summary>
		/// Starts as an empty string so the getter does not return null for a message without this
		/// field; has_sdkerrormsg stays false until the setter runs. Serialize passes the value to
		/// Encoding.UTF8.GetBytes, so it must not be null once the flag is set.
		/// </summary>
		private string m_sdkerrormsg = string.Empty;
		public bool has_sdkerrormsg { get { return m_isHave_sdkerrormsg; } }
		public string sdkerrormsg
		{
			get { return m_sdkerrormsg; }
			set { m_sdkerrormsg = value; m_isHave_sdkerrormsg = true; }
		}

		private bool m_isHave_servererrormsg;
		private string m_servererrormsg = string.Empty;
		public bool has_servererrormsg { get { return m_isHave_servererrormsg; } }
		public string servererrormsg
		{
			get { return m_servererrormsg; }
			set { m_servererrormsg = value; m_isHave_servererrormsg = true; }
		}

		private bool m_isHave_needactivation;
		private bool m_needactivation;
		public bool has_needactivation { get { return m_isHave_needactivation; } }
		public bool needactivation
		{
			get { return m_needactivation; }
			set { m_needactivation = value; m_isHave_needactivation = true; }
		}

		/// <summary>
		/// Role lists are kept in parallel by position: entry i of each list belongs to the same
		/// role. Nothing here checks that the lists have equal counts. The setter replaces a list
		/// outright, and Serialize iterates it without a null check.
		/// </summary>
		private List<ulong> m_roleguid = new List<ulong>();
		public List<ulong> roleguid { get { return m_roleguid; } set { m_roleguid = value; } }

		private List<string> m_rolename = new List<string>();
		public List<string> rolename { get { return m_rolename; } set { m_rolename = value; } }

		private List<int> m_rolelevel = new List<int>();
		public List<int> rolelevel { get { return m_rolelevel; } set { m_rolelevel = value; } }

		private List<int> m_roleprofession = new List<int>();
		public List<int> roleprofession { get { return m_roleprofession; } set { m_roleprofession = value; } }

		private List<int> m_rolesex = new List<int>();
		public List<int> rolesex { get { return m_rolesex; } set { m_rolesex = value; } }

		private List<int> m_bodyvisual = new List<int>();
		public List<int> bodyvisual { get { return m_bodyvisual; } set { m_bodyvisual = value; } }

		private List<int> m_weaponvisual = new List<int>();
		public List<int> weaponvisual { get { return m_weaponvisual; } set { m_weaponvisual = value; } }

		private List<int> m_talismanvisual = new List<int>();
		public List<int> talismanvisual { get { return m_talismanvisual; } set { m_talismanvisual = value; } }

		private List<int> m_facevisual = new List<int>();
		public List<int> facevisual { get { return m_facevisual; } set { m_facevisual = value; } }

		private List<int> m_hairvisual = new List<int>();
		public List<int> hairvisual { get { return m_hairvisual; } set { m_hairvisual = value; } }

		private List<int> m_weaponrefinevisual = new List<int>();
		public List<int> weaponrefinevisual { get { return m_weaponrefinevisual; } set { m_weaponrefinevisual = value; } }

		private List<int> m_weaponpolishvisual = new List<int>();
		public List<int> weaponpolishvisual { get { return m_weaponpolishvisual; } set { m_weaponpolishvisual = value; } }

		private List<int> m_bodycoloreffectvisual = new List<int>();
		public List<int> bodycoloreffectvisual { get { return m_bodycoloreffectvisual; } set { m_bodycoloreffectvisual = value; } }

		public static GC_LOGIN_RET Deserialize(byte[] buffer)
		{
			GC_LOGIN_RET instance = new GC_LOGIN_RET();
			// The stream is disposed as soon as parsing ends; the caller only gets back the filled
			// instance.
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static GC_LOGIN_RET Deserialize(Stream stream, GC_LOGIN_RET instance)
		{
			while (true)
			{
				// The first key byte is read on its own so that a clean end of stream (-1) ends
				// the message. ReadKey then takes that byte and reads any further key bytes from
				// the stream, which fields 16 to 19 need because their keys are two bytes long.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 1:
						// Integers travel as varints and the cast keeps their low 32 bits, so the
						// ulong 18446744073709551615 that Serialize produces for -1 comes back as
						// -1. If a field appears twice, the later value wins.
						instance.result = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.validateresult = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.sdkerrorcode = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.sdkerrormsg = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.servererrormsg = ProtocolParser.ReadString(stream);
						continue;
					case 6:
						instance.needactivation = ProtocolParser.ReadBool(stream);
						continue;
					case 7:
						// Repeated fields append one element per key. Deserializing into an
						// instance that already holds roles therefore adds to its lists instead of
						// replacing them.
						instance.roleguid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 8:
						instance.rolename.Add(ProtocolParser.ReadString(stream));
						continue;
					case 9:
						instance.rolelevel.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 10:
						instance.roleprofession.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 11:
						instance.rolesex.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 12:
						instance.bodyvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 13:
						instance.weaponvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 14:
						instance.talismanvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 15:
						instance.facevisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 16:
						instance.hairvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 17:
						instance.weaponrefinevisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 18:
						instance.weaponpolishvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 19:
						instance.bodycoloreffectvisual.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					// Field 0 is not a valid protobuf field number, so a key that decodes to it
					// means the bytes are not a message of this shape. The exception stops parsing
					// and leaves the instance partly filled.
					case 0:
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						// Keys with numbers above 19 are passed over using their wire type instead
						// of failing. Known fields are read by number alone, without looking at
						// key.WireType.
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Writes the fields that were set, and every element of the lists.
		/// </summary>
		public static void Serialize(Stream stream, GC_LOGIN_RET instance)
		{
			// Keys are written as raw bytes equal to field number times 8 plus wire type: 8 is
			// field 1 as a varint, and 34 is field 4 length-delimited (4*8+2). Fields are emitted
			// in field-number order.
			if (instance.has_result)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.result);
			}
			if (instance.has_validateresult)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.validateresult);
			}
			if (instance.has_sdkerrorcode)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.sdkerrorcode);
			}
			if (instance.has_sdkerrormsg)
			{
				stream.WriteByte(34);
				// Strings go out as UTF-8 bytes behind a varint length, the length-delimited form
				// that ReadString reads back.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.sdkerrormsg));
			}
			if (instance.has_servererrormsg)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.servererrormsg));
			}
			if (instance.has_needactivation)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteBool(stream, instance.needactivation);
			}
			// Each list is written whole before the next one starts, one key per element, so roles
			// are not interleaved on the wire. Deserialize restores the order within each list,
			// which keeps index i lined up across lists as long as the sender's lists were lined
			// up.
			foreach (ulong elem in instance.roleguid)
			{
				stream.WriteByte(56);
				ProtocolParser.WriteUInt64(stream, elem);
			}
			foreach (string elem in instance.rolename)
			{
				stream.WriteByte(66);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(elem));
			}
			foreach (int elem in instance.rolelevel)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.roleprofession)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.rolesex)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.bodyvisual)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.weaponvisual)
			{
				stream.WriteByte(104);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.talismanvisual)
			{
				stream.WriteByte(112);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.facevisual)
			{
				stream.WriteByte(120);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.hairvisual)
			{
				// From field 16 on, the key reaches 128 (16*8), which needs two varint bytes, so
				// it goes through WriteUInt32 instead of WriteByte; 128 is sent as 0x80 0x01.
				ProtocolParser.WriteUInt32(stream, 128);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.weaponrefinevisual)
			{
				ProtocolParser.WriteUInt32(stream, 136);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.weaponpolishvisual)
			{
				ProtocolParser.WriteUInt32(stream, 144);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
			foreach (int elem in instance.bodycoloreffectvisual)
			{
				ProtocolParser.WriteUInt32(stream, 152);
				ProtocolParser.WriteUInt64(stream, (ulong)elem);
			}
		}

		public static byte[] SerializeToBytes(GC_LOGIN_RET instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				// ToArray copies only the bytes written. The result is the bare message body, with
				// no length prefix.
				return ms.ToArray();
			}
		}
	}
}
