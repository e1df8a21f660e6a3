/*
 * Carries a single ulong, equipguid, as protobuf field 1 in both directions. Each Deserialize
 * overload chooses a limit and a target instance and then calls Read. The limit is -1 for a whole
 * stream or buffer, and Position plus a length otherwise. Serialization goes through Serialize,
 * which both SerializeToBytes and SerializeLengthDelimited wrap.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_UNEQUIP_ITEM_PAK carries it to the server. Fields as used by EquipTipsButton.
	/// </summary>
	[Serializable]
	public class CG_UNEQUIP_ITEM
	{
		/// <summary>
		/// Presence flag for equipguid; it is raised only by the setter.
		/// </summary>
		private bool m_isHave_equipguid;
		private ulong m_equipguid;

		public static CG_UNEQUIP_ITEM Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_UNEQUIP_ITEM());
		}

		public static CG_UNEQUIP_ITEM DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_UNEQUIP_ITEM());
		}

		public static CG_UNEQUIP_ITEM DeserializeLength(Stream stream, int length)
		{
			// The limit is measured from the current Position, so the stream must already sit at
			// the start of the message. For example, Position 10 and length 4 give a limit of 14.
			return Read(stream, stream.Position + length, new CG_UNEQUIP_ITEM());
		}

		public static CG_UNEQUIP_ITEM Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_UNEQUIP_ITEM());
		}

		public static CG_UNEQUIP_ITEM Deserialize(byte[] buffer, CG_UNEQUIP_ITEM instance)
		{
			// A byte array is always read to its end, because its MemoryStream ends where the
			// array does.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_UNEQUIP_ITEM Deserialize(Stream stream, CG_UNEQUIP_ITEM instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_UNEQUIP_ITEM DeserializeLengthDelimited(Stream stream, CG_UNEQUIP_ITEM instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_UNEQUIP_ITEM DeserializeLength(Stream stream, int length, CG_UNEQUIP_ITEM instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_UNEQUIP_ITEM Read(Stream stream, long limit, CG_UNEQUIP_ITEM instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte returns -1 at end of stream and otherwise a value from 0 to 255, which
				// is cast to byte below.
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
						// If field 1 appears more than once, the last occurrence wins.
						instance.equipguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Other field numbers are skipped according to their wire type, so a message with
				// extra fields still reads.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_UNEQUIP_ITEM instance)
		{
			// Nothing is written for an unset equipguid, so a default instance produces an empty
			// body.
			if (instance.has_equipguid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.equipguid);
			}
		}

		public static byte[] SerializeToBytes(CG_UNEQUIP_ITEM instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_UNEQUIP_ITEM instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix holds the byte count of the body alone, not counting the prefix itself.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_equipguid { get { return m_isHave_equipguid; } }
		public ulong equipguid { get { return m_equipguid; } set { m_equipguid = value; m_isHave_equipguid = true; } }
	}
}
