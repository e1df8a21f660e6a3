/*
 * Encodes and decodes a protobuf message with one unsigned 64-bit field (field 1), using
 * SilentOrbit's ProtocolParser for keys and varints. Every Deserialize overload ends in Read. Read
 * runs either unbounded (limit -1, stopping at end of stream) or bounded by an explicit length or
 * by a varint length prefix. Serialize writes the field only after its setter has run, and
 * SerializeToBytes and SerializeLengthDelimited both build on Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_REQ_WILDSCENEDUEL_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.
	/// </summary>
	[Serializable]
	public class CG_REQ_WILDSCENEDUEL
	{
		private bool m_isHave_DuelGuid;
		private ulong m_DuelGuid;

		public static CG_REQ_WILDSCENEDUEL Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_REQ_WILDSCENEDUEL());
		}

		public static CG_REQ_WILDSCENEDUEL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_REQ_WILDSCENEDUEL());
		}

		public static CG_REQ_WILDSCENEDUEL DeserializeLength(Stream stream, int length)
		{
			// The absolute end offset is computed before reading, so the stream must expose
			// Position. With length 0 the loop never runs and the instance comes back untouched.
			return Read(stream, stream.Position + length, new CG_REQ_WILDSCENEDUEL());
		}

		public static CG_REQ_WILDSCENEDUEL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_REQ_WILDSCENEDUEL());
		}

		public static CG_REQ_WILDSCENEDUEL Deserialize(byte[] buffer, CG_REQ_WILDSCENEDUEL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_REQ_WILDSCENEDUEL Deserialize(Stream stream, CG_REQ_WILDSCENEDUEL instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_REQ_WILDSCENEDUEL DeserializeLengthDelimited(Stream stream, CG_REQ_WILDSCENEDUEL instance)
		{
			// The prefix is a varint. For example, the bytes 02 08 05 give length 2, then key 8
			// for field 1 with value 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_REQ_WILDSCENEDUEL DeserializeLength(Stream stream, int length, CG_REQ_WILDSCENEDUEL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_REQ_WILDSCENEDUEL Read(Stream stream, long limit, CG_REQ_WILDSCENEDUEL instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte returning -1 is a normal stop only for unbounded reads. Inside a length
				// limit it means the input was cut short, so Read throws.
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
						instance.DuelGuid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_REQ_WILDSCENEDUEL instance)
		{
			if (instance.has_DuelGuid)
			{
				// Key byte 8 is (1 << 3) | 0, meaning field 1 with varint wire type, which Read
				// sees as key.Field 1.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.DuelGuid);
			}
		}

		public static byte[] SerializeToBytes(CG_REQ_WILDSCENEDUEL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_REQ_WILDSCENEDUEL instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_DuelGuid { get { return m_isHave_DuelGuid; } }
		/// <summary>
		/// The setter also marks presence, so any assigned value, 0 included, is emitted by
		/// Serialize. Nothing here clears the flag again.
		/// </summary>
		public ulong DuelGuid { get { return m_DuelGuid; } set { m_DuelGuid = value; m_isHave_DuelGuid = true; } }
	}
}
