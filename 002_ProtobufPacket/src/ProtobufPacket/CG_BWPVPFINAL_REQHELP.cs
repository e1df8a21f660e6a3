/*
 * Parses and writes a client request carrying two optional boolean flags: isReqGuild as field 1
 * and isReqWorld as field 2, both varints. Each flag has a presence bit that its setter raises.
 * Read therefore marks a flag present whenever its field appears, and Serialize writes only the
 * flags marked present. All Deserialize overloads end in Read, and both extra writers build on
 * Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BWPVPFINAL_REQHELP_PAK carries it to the server. Fields as used by
	/// BigWorldPvPFinalFightLogic, MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_BWPVPFINAL_REQHELP
	{
		/// <summary>
		/// Presence bit for isReqGuild; only the property setter sets it, and nothing in this class
		/// clears it.
		/// </summary>
		private bool m_isHave_isReqGuild;
		private bool m_isReqGuild;
		private bool m_isHave_isReqWorld;
		private bool m_isReqWorld;

		public static CG_BWPVPFINAL_REQHELP Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BWPVPFINAL_REQHELP());
		}

		public static CG_BWPVPFINAL_REQHELP DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BWPVPFINAL_REQHELP());
		}

		public static CG_BWPVPFINAL_REQHELP DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_BWPVPFINAL_REQHELP());
		}

		public static CG_BWPVPFINAL_REQHELP Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BWPVPFINAL_REQHELP());
		}

		public static CG_BWPVPFINAL_REQHELP Deserialize(byte[] buffer, CG_BWPVPFINAL_REQHELP instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BWPVPFINAL_REQHELP Deserialize(Stream stream, CG_BWPVPFINAL_REQHELP instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BWPVPFINAL_REQHELP DeserializeLengthDelimited(Stream stream, CG_BWPVPFINAL_REQHELP instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The varint prefix is consumed first, so the limit is measured from the byte after
			// it.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BWPVPFINAL_REQHELP DeserializeLength(Stream stream, int length, CG_BWPVPFINAL_REQHELP instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BWPVPFINAL_REQHELP Read(Stream stream, long limit, CG_BWPVPFINAL_REQHELP instance)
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
						// Assigning through the property also raises has_isReqGuild, so a decoded
						// false is still written back by a later Serialize.
						instance.isReqGuild = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						instance.isReqWorld = ProtocolParser.ReadBool(stream);
						continue;
				}
				// Keys for fields other than 1 and 2 are skipped by wire type, so unexpected
				// fields are ignored.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BWPVPFINAL_REQHELP instance)
		{
			// A flag set to false still counts as present and goes out as key 8 then a zero byte.
			// A flag never assigned is left out entirely, so a fresh instance serializes to zero
			// bytes.
			if (instance.has_isReqGuild)
			{
				// 8 is the protobuf key for field 1 with varint wire type: (1 << 3) | 0.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isReqGuild);
			}
			if (instance.has_isReqWorld)
			{
				// 16 is the key for field 2, varint: (2 << 3) | 0. Fields are written in ascending
				// field order.
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.isReqWorld);
			}
		}

		public static byte[] SerializeToBytes(CG_BWPVPFINAL_REQHELP instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BWPVPFINAL_REQHELP instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isReqGuild { get { return m_isHave_isReqGuild; } }
		public bool isReqGuild { get { return m_isReqGuild; } set { m_isReqGuild = value; m_isHave_isReqGuild = true; } }
		public bool has_isReqWorld { get { return m_isHave_isReqWorld; } }
		public bool isReqWorld { get { return m_isReqWorld; } set { m_isReqWorld = value; m_isHave_isReqWorld = true; } }
	}
}
