/*
 * Carries one optional unsigned 64-bit value, guid, as protobuf field 1 in varint form. There is
 * no narrowing in either direction, so the full ulong range survives a round trip. Read assigns
 * through the guid setter, raising the presence flag that Serialize checks before writing the
 * field. Each deserializing overload ends in Read and differs only in byte source and limit.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_DELBLACKLIST_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_DELBLACKLIST
	{
		private bool m_isHave_guid;
		private ulong m_guid;

		public static CG_DELBLACKLIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_DELBLACKLIST());
		}

		public static CG_DELBLACKLIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_DELBLACKLIST());
		}

		public static CG_DELBLACKLIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_DELBLACKLIST());
		}

		public static CG_DELBLACKLIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_DELBLACKLIST());
		}

		public static CG_DELBLACKLIST Deserialize(byte[] buffer, CG_DELBLACKLIST instance)
		{
			// The passed instance is filled in place and returned; if the bytes carry no field 1,
			// a guid already set on it stays, flag included.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_DELBLACKLIST Deserialize(Stream stream, CG_DELBLACKLIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_DELBLACKLIST DeserializeLengthDelimited(Stream stream, CG_DELBLACKLIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_DELBLACKLIST DeserializeLength(Stream stream, int length, CG_DELBLACKLIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_DELBLACKLIST Read(Stream stream, long limit, CG_DELBLACKLIST instance)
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
						// A repeated field 1 overwrites the earlier value, so the last guid in the
						// message wins.
						instance.guid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_DELBLACKLIST instance)
		{
			if (instance.has_guid)
			{
				stream.WriteByte(8);
				// Tag 8 is field 1 with varint wire type; guid 300 becomes 8, 0xAC, 0x02, and
				// values of 2^63 or more take ten bytes.
				ProtocolParser.WriteUInt64(stream, instance.guid);
			}
		}

		public static byte[] SerializeToBytes(CG_DELBLACKLIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_DELBLACKLIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_guid { get { return m_isHave_guid; } }
		/// <summary>
		/// Only this setter raises has_guid, so a guid of 0 assigned here is still written as 8, 0.
		/// </summary>
		public ulong guid { get { return m_guid; } set { m_guid = value; m_isHave_guid = true; } }
	}
}
