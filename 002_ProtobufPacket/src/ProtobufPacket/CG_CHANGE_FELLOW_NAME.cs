/*
 * Carries a fellow guid and a new name as a protocol-buffer message: field 1 is the ulong guid as
 * a varint, and field 2 is the name as a UTF-8 length-delimited string. Every Deserialize overload
 * ends in Read, and they differ only in the data source and in whether a byte count bounds the
 * read. Serialize writes the fields, and SerializeToBytes and SerializeLengthDelimited build on
 * it.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CHANGE_FELLOW_NAME_PAK carries it to the server. Fields as used by
	/// PetWindow_Common.
	/// </summary>
	[Serializable]
	public class CG_CHANGE_FELLOW_NAME
	{
		/// <summary>
		/// Raised only by the fellowguid setter and never cleared, so an assigned guid of 0 is
		/// still written while an unassigned guid is not.
		/// </summary>
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;
		private bool m_isHave_name;
		private string m_name;

		public static CG_CHANGE_FELLOW_NAME Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CHANGE_FELLOW_NAME());
		}

		public static CG_CHANGE_FELLOW_NAME DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CHANGE_FELLOW_NAME());
		}

		public static CG_CHANGE_FELLOW_NAME DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CHANGE_FELLOW_NAME());
		}

		public static CG_CHANGE_FELLOW_NAME Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CHANGE_FELLOW_NAME());
		}

		public static CG_CHANGE_FELLOW_NAME Deserialize(byte[] buffer, CG_CHANGE_FELLOW_NAME instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CHANGE_FELLOW_NAME Deserialize(Stream stream, CG_CHANGE_FELLOW_NAME instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CHANGE_FELLOW_NAME DeserializeLengthDelimited(Stream stream, CG_CHANGE_FELLOW_NAME instance)
		{
			// The length is a varint prefix; a leading byte 0x03 bounds the message to the next
			// three bytes, so a following message in the same stream is left unread.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CHANGE_FELLOW_NAME DeserializeLength(Stream stream, int length, CG_CHANGE_FELLOW_NAME instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CHANGE_FELLOW_NAME Read(Stream stream, long limit, CG_CHANGE_FELLOW_NAME instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The first key byte is read here so that a clean end of stream can be told apart
				// from a key; when there is no limit, that end is the normal exit.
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
						// Singular fields overwrite, so when reading into an existing instance,
						// fields absent from the stream keep their earlier values.
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.name = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last value ran past the limit: with a prefix of 2 and a 3-byte
			// field, Position ends at 3, not 2.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CHANGE_FELLOW_NAME instance)
		{
			if (instance.has_fellowguid)
			{
				// Key byte 8 is (field 1 << 3) | wire type 0; a guid of 150 goes out as 08 96 01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
			// The name is written whenever it is non-null, whatever has_name says; its key 18 is
			// (2 << 3) | 2, the length-delimited wire type.
			if (instance.name != null)
			{
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.name));
			}
		}

		public static byte[] SerializeToBytes(CG_CHANGE_FELLOW_NAME instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CHANGE_FELLOW_NAME instance)
		{
			// The body is built in full first because its length must be written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
		public bool has_name { get { return m_isHave_name; } }
		public string name { get { return m_name; } set { m_name = value; m_isHave_name = true; } }
	}
}
