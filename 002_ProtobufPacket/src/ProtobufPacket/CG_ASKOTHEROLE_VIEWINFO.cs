/*
 * Wraps one optional 64-bit value, roleguid, and converts it to and from protocol buffer bytes
 * through ProtocolParser. The roleguid setter raises has_roleguid, and Serialize emits the field
 * only when that flag is set, so a fresh instance serializes to zero bytes. The Deserialize
 * overloads choose a source and a stopping point and all call Read, which writes into the supplied
 * instance or a new one.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASKOTHEROLE_VIEWINFO_PAK carries it to the server. Fields as used by
	/// FamilyUnionLogic, MasterLbItemOption, MasterTabOfficial, MasterTabReserve,
	/// TargetPlayerPanelLogic, TeamApplicantItem.
	/// </summary>
	[Serializable]
	public class CG_ASKOTHEROLE_VIEWINFO
	{
		/// <summary>
		/// Set only by the roleguid setter. Nothing clears it, so an instance passed back into
		/// Deserialize keeps its flag even if the new bytes lack field 1.
		/// </summary>
		private bool m_isHave_roleguid;
		private ulong m_roleguid;

		public static CG_ASKOTHEROLE_VIEWINFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASKOTHEROLE_VIEWINFO());
		}

		public static CG_ASKOTHEROLE_VIEWINFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASKOTHEROLE_VIEWINFO());
		}

		public static CG_ASKOTHEROLE_VIEWINFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ASKOTHEROLE_VIEWINFO());
		}

		public static CG_ASKOTHEROLE_VIEWINFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASKOTHEROLE_VIEWINFO());
		}

		public static CG_ASKOTHEROLE_VIEWINFO Deserialize(byte[] buffer, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASKOTHEROLE_VIEWINFO Deserialize(Stream stream, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASKOTHEROLE_VIEWINFO DeserializeLengthDelimited(Stream stream, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			// Reading the prefix advances the stream, so Position already points at the body when
			// the limit is computed.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASKOTHEROLE_VIEWINFO DeserializeLength(Stream stream, int length, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASKOTHEROLE_VIEWINFO Read(Stream stream, long limit, CG_ASKOTHEROLE_VIEWINFO instance)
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
						// Read as a full 64-bit varint with no cast, so every ulong value
						// round-trips unchanged.
						instance.roleguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Keys for fields other than 1 are skipped by wire type, so bytes carrying
				// additional fields still parse.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			if (instance.has_roleguid)
			{
				// 8 = 1 << 3 | 0, which is field 1 as a varint. A roleguid of 300 goes out as 08
				// AC 02.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.roleguid);
			}
		}

		public static byte[] SerializeToBytes(CG_ASKOTHEROLE_VIEWINFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASKOTHEROLE_VIEWINFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body length, so with roleguid 300 the output is 03 08 AC 02.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_roleguid { get { return m_isHave_roleguid; } }
		public ulong roleguid { get { return m_roleguid; } set { m_roleguid = value; m_isHave_roleguid = true; } }
	}
}
