/*
 * Holds the thirteen optional fields of a login request and converts them to and from protobuf
 * bytes with SilentOrbit's ProtocolParser. Each field pairs a presence flag with a value, and the
 * property setter sets both. Serialize therefore writes only the fields that were assigned, in
 * field-number order. String fields start as an empty string rather than null, so reading an unset
 * one returns an empty string. Deserialize(byte[]) wraps the buffer in a MemoryStream and fills a
 * new instance through the unlimited stream overload, and SerializeToBytes wraps Serialize the
 * same way.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// The login request: the account and the token the sign-in gave it, the client's versions and
	/// channel, and how this login comes about (forced past a newer version, or a reconnect of the given
	/// type, 3 to the shared world and 4 back to the home world, with the role's home world id).
	/// </summary>
	[global::System.Serializable]
	public class CG_LOGIN
	{
		private bool m_isHave_account;
		/// <summary>
		/// Initialised to an empty string so the getter returns no null before assignment;
		/// has_account still reports false until the setter runs.
		/// </summary>
		private string m_account = string.Empty;
		public bool has_account { get { return m_isHave_account; } }
		public string account
		{
			get { return m_account; }
			set { m_account = value; m_isHave_account = true; }
		}

		private bool m_isHave_token;
		private string m_token = string.Empty;
		public bool has_token { get { return m_isHave_token; } }
		public string token
		{
			get { return m_token; }
			set { m_token = value; m_isHave_token = true; }
		}

		private bool m_isHave_channel;
		private string m_channel = string.Empty;
		public bool has_channel { get { return m_isHave_channel; } }
		public string channel
		{
			get { return m_channel; }
			set { m_channel = value; m_isHave_channel = true; }
		}

		private bool m_isHave_gameversion;
		private int m_gameversion;
		public bool has_gameversion { get { return m_isHave_gameversion; } }
		public int gameversion
		{
			get { return m_gameversion; }
			set { m_gameversion = value; m_isHave_gameversion = true; }
		}

		private bool m_isHave_programversion;
		private int m_programversion;
		public bool has_programversion { get { return m_isHave_programversion; } }
		public int programversion
		{
			get { return m_programversion; }
			set { m_programversion = value; m_isHave_programversion = true; }
		}

		private bool m_isHave_buildversion;
		private int m_buildversion;
		public bool has_buildversion { get { return m_isHave_buildversion; } }
		public int buildversion
		{
			get { return m_buildversion; }
			set { m_buildversion = value; m_isHave_buildversion = true; }
		}

		private bool m_isHave_deviceid;
		private string m_deviceid = string.Empty;
		public bool has_deviceid { get { return m_isHave_deviceid; } }
		public string deviceid
		{
			get { return m_deviceid; }
			set { m_deviceid = value; m_isHave_deviceid = true; }
		}

		private bool m_isHave_platform;
		private int m_platform;
		public bool has_platform { get { return m_isHave_platform; } }
		public int platform
		{
			get { return m_platform; }
			set { m_platform = value; m_isHave_platform = true; }
		}

		/// <summary>
		/// Boolean fields carry their own flag, so a false assigned explicitly is still sent, while
		/// an unassigned one is omitted.
		/// </summary>
		private bool m_isHave_forcelogin;
		private bool m_forcelogin;
		public bool has_forcelogin { get { return m_isHave_forcelogin; } }
		public bool forcelogin
		{
			get { return m_forcelogin; }
			set { m_forcelogin = value; m_isHave_forcelogin = true; }
		}

		private bool m_isHave_reconnect;
		private bool m_reconnect;
		public bool has_reconnect { get { return m_isHave_reconnect; } }
		public bool reconnect
		{
			get { return m_reconnect; }
			set { m_reconnect = value; m_isHave_reconnect = true; }
		}

		private bool m_isHave_reconnecttype;
		private int m_reconnecttype;
		public bool has_reconnecttype { get { return m_isHave_reconnecttype; } }
		public int reconnecttype
		{
			get { return m_reconnecttype; }
			set { m_reconnecttype = value; m_isHave_reconnecttype = true; }
		}

		private bool m_isHave_originworld;
		private int m_originworld;
		public bool has_originworld { get { return m_isHave_originworld; } }
		public int originworld
		{
			get { return m_originworld; }
			set { m_originworld = value; m_isHave_originworld = true; }
		}

		private bool m_isHave_activationcode;
		private string m_activationcode = string.Empty;
		public bool has_activationcode { get { return m_isHave_activationcode; } }
		public string activationcode
		{
			get { return m_activationcode; }
			set { m_activationcode = value; m_isHave_activationcode = true; }
		}

		public static CG_LOGIN Deserialize(byte[] buffer)
		{
			// The stream overload's return value is not needed here because it fills and returns
			// this same instance.
			CG_LOGIN instance = new CG_LOGIN();
			using (MemoryStream ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}

		/// <summary>
		/// Reads to the end of the stream; fields it does not know are skipped.
		/// </summary>
		public static CG_LOGIN Deserialize(Stream stream, CG_LOGIN instance)
		{
			// This read has no length limit and runs to the end of the stream, so the stream must
			// hold exactly one message. Any bytes after it are parsed as further fields.
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field numbers 1 to 13 follow property declaration order; a field seen twice
					// keeps its last value.
					case 1:
						instance.account = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						instance.token = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.channel = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// Integer fields are read as 64-bit varints and cast to int unchecked, so
						// a negative value written as ten bytes comes back intact.
						instance.gameversion = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 5:
						instance.programversion = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 6:
						instance.buildversion = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 7:
						instance.deviceid = ProtocolParser.ReadString(stream);
						continue;
					case 8:
						instance.platform = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 9:
						instance.forcelogin = ProtocolParser.ReadBool(stream);
						continue;
					case 10:
						instance.reconnect = ProtocolParser.ReadBool(stream);
						continue;
					case 11:
						instance.reconnecttype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 12:
						instance.originworld = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 13:
						instance.activationcode = ProtocolParser.ReadString(stream);
						continue;
					// Field 0 is never a valid protobuf field number, so it ends the read with an
					// exception. Numbers above 13 are skipped by wire type in the default branch.
					case 0:
						throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
					default:
						ProtocolParser.SkipKey(stream, key);
						continue;
				}
			}
			return instance;
		}

		/// <summary>
		/// Writes the fields that were set, and every element of the lists.
		/// </summary>
		public static void Serialize(Stream stream, CG_LOGIN instance)
		{
			// String tags combine the field number shifted left three bits with wire type 2: 10,
			// 18 and 26 for fields 1 to 3, 58 for field 7 and 106 for field 13.
			if (instance.has_account)
			{
				stream.WriteByte(10);
				// The string is written as a varint byte count followed by its UTF-8 bytes. If
				// null was assigned to the property, Encoding.UTF8.GetBytes throws
				// ArgumentNullException.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.account));
			}
			if (instance.has_token)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.token));
			}
			if (instance.has_channel)
			{
				stream.WriteByte(26);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.channel));
			}
			// Varint tags are the field number times 8: 32, 40 and 48 for fields 4 to 6, 64 for
			// field 8, and 88 and 96 for fields 11 and 12.
			if (instance.has_gameversion)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.gameversion);
			}
			if (instance.has_programversion)
			{
				stream.WriteByte(40);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.programversion);
			}
			if (instance.has_buildversion)
			{
				stream.WriteByte(48);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.buildversion);
			}
			if (instance.has_deviceid)
			{
				stream.WriteByte(58);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.deviceid));
			}
			if (instance.has_platform)
			{
				stream.WriteByte(64);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.platform);
			}
			// Tags 72 and 80 are fields 9 and 10 with wire type 0.
			if (instance.has_forcelogin)
			{
				stream.WriteByte(72);
				ProtocolParser.WriteBool(stream, instance.forcelogin);
			}
			if (instance.has_reconnect)
			{
				stream.WriteByte(80);
				ProtocolParser.WriteBool(stream, instance.reconnect);
			}
			if (instance.has_reconnecttype)
			{
				stream.WriteByte(88);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.reconnecttype);
			}
			if (instance.has_originworld)
			{
				stream.WriteByte(96);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.originworld);
			}
			if (instance.has_activationcode)
			{
				stream.WriteByte(106);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.activationcode));
			}
		}

		/// <summary>
		/// With no field assigned, the result is an empty array.
		/// </summary>
		public static byte[] SerializeToBytes(CG_LOGIN instance)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
	}
}
