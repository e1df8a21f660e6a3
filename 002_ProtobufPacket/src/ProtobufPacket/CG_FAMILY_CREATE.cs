/*
 * Encodes and decodes a one-field protobuf message whose field 1 is a UTF-8 string, using
 * SilentOrbit's ProtocolParser. The Deserialize overloads differ only in their source and limit,
 * and each ends in Read. Serialize writes the string whenever it is non-null, and SerializeToBytes
 * and SerializeLengthDelimited wrap it for byte arrays and length-prefixed streams.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FAMILY_CREATE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.SkillsAndFamily.
	/// </summary>
	[Serializable]
	public class CG_FAMILY_CREATE
	{
		/// <summary>
		/// Raised by the familyName setter, even when it is set to null, and never lowered;
		/// Serialize tests the string itself, not this flag.
		/// </summary>
		private bool m_isHave_familyName;
		private string m_familyName;

		public static CG_FAMILY_CREATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FAMILY_CREATE());
		}

		public static CG_FAMILY_CREATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FAMILY_CREATE());
		}

		public static CG_FAMILY_CREATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FAMILY_CREATE());
		}

		public static CG_FAMILY_CREATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FAMILY_CREATE());
		}

		public static CG_FAMILY_CREATE Deserialize(byte[] buffer, CG_FAMILY_CREATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FAMILY_CREATE Deserialize(Stream stream, CG_FAMILY_CREATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FAMILY_CREATE DeserializeLengthDelimited(Stream stream, CG_FAMILY_CREATE instance)
		{
			// The varint prefix sets an exact end: a prefix of 12 read at position 0 leaves
			// position 1 and a limit of 13.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FAMILY_CREATE DeserializeLength(Stream stream, int length, CG_FAMILY_CREATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FAMILY_CREATE Read(Stream stream, long limit, CG_FAMILY_CREATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream ends an unbounded read normally, but inside a limit it means the
				// bytes were cut short.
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
						// Each occurrence of field 1 replaces the previous value, so the last one
						// in the stream wins.
						instance.familyName = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached when the last field ran past the limit, for example a string ending at 15
			// with a limit of 13.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FAMILY_CREATE instance)
		{
			if (instance.familyName != null)
			{
				// Tag 10 is field 1 with wire type 2; WriteBytes then adds the byte length and the
				// UTF-8 bytes, so "ab" becomes 10 2 97 98.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.familyName));
			}
		}

		public static byte[] SerializeToBytes(CG_FAMILY_CREATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FAMILY_CREATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_familyName { get { return m_isHave_familyName; } }
		public string familyName { get { return m_familyName; } set { m_familyName = value; m_isHave_familyName = true; } }
	}
}
