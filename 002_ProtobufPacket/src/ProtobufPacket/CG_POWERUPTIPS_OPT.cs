/*
 * Carries a single optional int, optType, as protocol-buffer field 1 encoded as a varint. Read
 * sets it through the property when field 1 appears and skips other fields. Serialize writes it
 * only when the presence flag is set, and the remaining members wrap these two.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_POWERUPTIPS_OPT_PAK carries it to the server. Fields as used by
	/// KnapsackWindow, RoleShowEquipLogic.
	/// </summary>
	[Serializable]
	public class CG_POWERUPTIPS_OPT
	{
		/// <summary>
		/// Presence flag for optType; only the optType setter turns it on, and nothing here turns
		/// it off.
		/// </summary>
		private bool m_isHave_optType;
		private int m_optType;

		public static CG_POWERUPTIPS_OPT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_POWERUPTIPS_OPT());
		}

		public static CG_POWERUPTIPS_OPT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_POWERUPTIPS_OPT());
		}

		public static CG_POWERUPTIPS_OPT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_POWERUPTIPS_OPT());
		}

		public static CG_POWERUPTIPS_OPT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_POWERUPTIPS_OPT());
		}

		public static CG_POWERUPTIPS_OPT Deserialize(byte[] buffer, CG_POWERUPTIPS_OPT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_POWERUPTIPS_OPT Deserialize(Stream stream, CG_POWERUPTIPS_OPT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_POWERUPTIPS_OPT DeserializeLengthDelimited(Stream stream, CG_POWERUPTIPS_OPT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_POWERUPTIPS_OPT DeserializeLength(Stream stream, int length, CG_POWERUPTIPS_OPT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_POWERUPTIPS_OPT Read(Stream stream, long limit, CG_POWERUPTIPS_OPT instance)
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
						// The varint is read as 64 bits and truncated, so a value written from -1
						// as 18446744073709551615 reads back as -1.
						instance.optType = (int)ProtocolParser.ReadUInt64(stream);
						// continue bypasses the SkipKey call below, which only handles keys the
						// switch did not consume.
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_POWERUPTIPS_OPT instance)
		{
			// An unset optType writes no bytes at all, while one set to 0 still writes both key
			// and value.
			if (instance.has_optType)
			{
				// Key 8 is field 1 shifted left by three with wire type 0, the varint type.
				stream.WriteByte(8);
				// Negative values are cast to ulong, so -1 becomes 18446744073709551615 and takes
				// ten varint bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.optType);
			}
		}

		public static byte[] SerializeToBytes(CG_POWERUPTIPS_OPT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_POWERUPTIPS_OPT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_optType { get { return m_isHave_optType; } }
		public int optType { get { return m_optType; } set { m_optType = value; m_isHave_optType = true; } }
	}
}
