/*
 * Holds one message of five integers and two UTF-8 strings in protocol buffer fields 1 to 7, and
 * converts it with SilentOrbit's ProtocolParser. Each property has a presence flag that its setter
 * turns on. The readers assign through those setters, so every field found on the wire becomes
 * flagged. Serialize always writes fields 1 and 2, writes the other integers only when their flag
 * is set, and writes the strings only when they are not null. The creating overloads forward to
 * the three readers: to end of stream, to a varint length prefix, or to a caller-given length.
 */
using System;
using SilentOrbit.ProtocolBuffers;
using System.IO;

namespace ProtobufPacket
{
	[Serializable]
	public class GC_SNSCODE_UPDATEUSER
	{
		public GC_SNSCODE_UPDATEUSER()
		{
		}
		
		/// <summary>
		/// Each m_isHave_ flag pairs with the value field that follows it. It is set by that
		/// property's setter and is never cleared.
		/// </summary>
		private bool m_isHave_CodeType;
		
		private int m_CodeType;
		private bool m_isHave_PlayerGuid;
		
		private ulong m_PlayerGuid;
		private bool m_isHave_PlayerLevel;
		
		private int m_PlayerLevel;
		private bool m_isHave_PlayerHeadPic;
		
		/// <summary>
		/// The string fields start as null. Serialize checks for null here, not the presence flag.
		/// </summary>
		private string m_PlayerHeadPic;
		private bool m_isHave_PlayerName;
		
		private string m_PlayerName;
		private bool m_isHave_PlayerPro;
		
		private int m_PlayerPro;
		private bool m_isHave_PlayerSex;
		
		private int m_PlayerSex;
		public static GC_SNSCODE_UPDATEUSER Deserialize(Stream stream)
		{
			GC_SNSCODE_UPDATEUSER instance = new GC_SNSCODE_UPDATEUSER();
			Deserialize(stream, instance);
			return instance;
		}
		
		
		public static GC_SNSCODE_UPDATEUSER DeserializeLengthDelimited(Stream stream)
		{
			GC_SNSCODE_UPDATEUSER instance = new GC_SNSCODE_UPDATEUSER();
			DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		
		public static GC_SNSCODE_UPDATEUSER DeserializeLength(Stream stream, int length)
		{
			GC_SNSCODE_UPDATEUSER instance = new GC_SNSCODE_UPDATEUSER();
			DeserializeLength(stream, length, instance);
			return instance;
		}
		
		
		public static GC_SNSCODE_UPDATEUSER Deserialize(byte[] buffer)
		{
			GC_SNSCODE_UPDATEUSER instance = new GC_SNSCODE_UPDATEUSER();
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Fills the given instance. Fields missing from the buffer keep whatever values and flags
		/// the instance already had.
		/// </summary>
		public static GC_SNSCODE_UPDATEUSER Deserialize(byte[] buffer, GC_SNSCODE_UPDATEUSER instance)
		{
			using (var ms = new MemoryStream(buffer))
				Deserialize(ms, instance);
			return instance;
		}
		
		
		/// <summary>
		/// Reads until end of stream. Fields may arrive in any order, and a repeated key overwrites
		/// the earlier value.
		/// </summary>
		public static GC_SNSCODE_UPDATEUSER Deserialize(Stream stream, GC_SNSCODE_UPDATEUSER instance)
		{
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Any key byte not listed below is decoded by ReadKey and its value skipped by
					// wire type, so fields this message does not define pass through harmlessly.
					// Field 0 throws.
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					// Each key byte is field number << 3 | wire type. So 8, 16, 24, 48 and 56 are
					// fields 1, 2, 3, 6 and 7 as varints. 34 and 42 are fields 4 and 5
					// length-delimited, since 4 << 3 | 2 = 34.
					case 8:
						instance.CodeType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						// PlayerGuid keeps all 64 bits, so there is no cast, unlike the int
						// fields, which are truncated to their low 32 bits.
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						// ReadString takes a varint byte count and that many UTF-8 bytes, which
						// matches the WriteBytes form used in Serialize.
						instance.PlayerHeadPic = ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 48:
						instance.PlayerPro = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			
			return instance;
		}
		
		public static GC_SNSCODE_UPDATEUSER DeserializeLengthDelimited(Stream stream, GC_SNSCODE_UPDATEUSER instance)
		{
			// Turns the varint length prefix into the absolute position where this message ends.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.CodeType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.PlayerHeadPic = ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 48:
						instance.PlayerPro = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			// A value that crossed the limit makes Position overshoot, and the message is
			// rejected.
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static GC_SNSCODE_UPDATEUSER DeserializeLength(Stream stream, int length, GC_SNSCODE_UPDATEUSER instance)
		{
			// The same field table as the other readers, bounded by a length the caller passes in.
			long limit = stream.Position + length;
			while (stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new EndOfStreamException();
				switch (keyByte)
				{
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						uint fieldId = key.Field;
						if (fieldId == 0)
							throw new Exception("Invalid field id: 0, something went wrong in the stream");
						ProtocolParser.SkipKey(stream, key);
						continue;
					case 8:
						instance.CodeType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.PlayerGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.PlayerLevel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 34:
						instance.PlayerHeadPic = ProtocolParser.ReadString(stream);
						continue;
					case 42:
						instance.PlayerName = ProtocolParser.ReadString(stream);
						continue;
					case 48:
						instance.PlayerPro = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 56:
						instance.PlayerSex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
			}
			
			if (stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}
		
		public static void Serialize(Stream stream, GC_SNSCODE_UPDATEUSER instance)
		{
			// CodeType and PlayerGuid are written unconditionally. An instance where neither was
			// set still encodes 08 00 10 00, and after a round trip both read back as present with
			// value 0.
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.CodeType);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, instance.PlayerGuid);
			// The optional integers follow the presence flags. If a flag is false the field is
			// left out entirely, and the reader keeps the property's default.
			if (instance.has_PlayerLevel)
			{
				stream.WriteByte(24);
				
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerLevel);
			}
			// Assigning null to PlayerHeadPic sets has_PlayerHeadPic, but nothing is written, so
			// after a round trip the flag is false again.
			if (instance.PlayerHeadPic != null)
			{
				stream.WriteByte(34);
				
				// WriteBytes writes a varint length and then the bytes, so a head picture string
				// "ab" becomes 22 02 61 62.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerHeadPic));
			}
			if (instance.PlayerName != null)
			{
				stream.WriteByte(42);
				
				// The same length-prefixed UTF-8 form as field 4, under key 42. The length counts
				// bytes, not characters, so multi-byte characters lengthen it.
				ProtocolParser.WriteBytes(stream, System.Text.Encoding.UTF8.GetBytes(instance.PlayerName));
			}
			if (instance.has_PlayerPro)
			{
				stream.WriteByte(48);
				
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerPro);
			}
			if (instance.has_PlayerSex)
			{
				stream.WriteByte(56);
				
				// The cast to ulong sign-extends a negative int, so a negative value takes ten
				// varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.PlayerSex);
			}
		}
		
		public static byte[] SerializeToBytes(GC_SNSCODE_UPDATEUSER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		/// <summary>
		/// Buffers the body before writing its length. With only CodeType 1 and PlayerGuid 2 set,
		/// the body is 08 01 10 02 and the output is 04 08 01 10 02.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, GC_SNSCODE_UPDATEUSER instance)
		{
			byte[] data = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)data.Length);
			stream.Write(data, 0, data.Length);
		}
		
		public bool has_CodeType
		{
			get{ return m_isHave_CodeType; }
		}
		
		public int CodeType
		{
			get{ return m_CodeType; }
			set{
				m_CodeType = value;
				m_isHave_CodeType = true;
			}
		}
		public bool has_PlayerGuid
		{
			get{ return m_isHave_PlayerGuid; }
		}
		
		/// <summary>
		/// The only unsigned field. It is written and read as a raw 64-bit varint without
		/// conversion.
		/// </summary>
		public ulong PlayerGuid
		{
			get{ return m_PlayerGuid; }
			set{
				m_PlayerGuid = value;
				m_isHave_PlayerGuid = true;
			}
		}
		public bool has_PlayerLevel
		{
			get{ return m_isHave_PlayerLevel; }
		}
		
		public int PlayerLevel
		{
			get{ return m_PlayerLevel; }
			set{
				m_PlayerLevel = value;
				m_isHave_PlayerLevel = true;
			}
		}
		public bool has_PlayerHeadPic
		{
			get{ return m_isHave_PlayerHeadPic; }
		}
		
		/// <summary>
		/// The setter marks the field present even for null, so has_PlayerHeadPic can be true while
		/// Serialize omits the field.
		/// </summary>
		public string PlayerHeadPic
		{
			get{ return m_PlayerHeadPic; }
			set{
				m_PlayerHeadPic = value;
				m_isHave_PlayerHeadPic = true;
			}
		}
		public bool has_PlayerName
		{
			get{ return m_isHave_PlayerName; }
		}
		
		public string PlayerName
		{
			get{ return m_PlayerName; }
			set{
				m_PlayerName = value;
				m_isHave_PlayerName = true;
			}
		}
		public bool has_PlayerPro
		{
			get{ return m_isHave_PlayerPro; }
		}
		
		public int PlayerPro
		{
			get{ return m_PlayerPro; }
			set{
				m_PlayerPro = value;
				m_isHave_PlayerPro = true;
			}
		}
		public bool has_PlayerSex
		{
			get{ return m_isHave_PlayerSex; }
		}
		
		public int PlayerSex
		{
			get{ return m_PlayerSex; }
			set{
				m_PlayerSex = value;
				m_isHave_PlayerSex = true;
			}
		}
	}
}
