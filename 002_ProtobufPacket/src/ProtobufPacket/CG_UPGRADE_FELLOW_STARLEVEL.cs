/*
 * Serializes and deserializes a protobuf message holding one ulong, fellowguid, as field 1. Read
 * fills an instance field by field through the fellowguid setter, which also marks the field
 * present. Serialize writes the field back only when that mark is set. Byte-array, whole-stream,
 * fixed-length and length-prefixed entry points differ only in the limit they hand to Read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_UPGRADE_FELLOW_STARLEVEL_PAK carries it to the server. Fields as used by
	/// PetWindow_Star.
	/// </summary>
	[Serializable]
	public class CG_UPGRADE_FELLOW_STARLEVEL
	{
		/// <summary>
		/// Set only by the fellowguid setter; Serialize checks it to decide whether field 1 is
		/// written.
		/// </summary>
		private bool m_isHave_fellowguid;
		private ulong m_fellowguid;

		public static CG_UPGRADE_FELLOW_STARLEVEL Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_UPGRADE_FELLOW_STARLEVEL());
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_UPGRADE_FELLOW_STARLEVEL());
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL DeserializeLength(Stream stream, int length)
		{
			// A new instance is filled from at most length bytes starting at the current Position.
			return Read(stream, stream.Position + length, new CG_UPGRADE_FELLOW_STARLEVEL());
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_UPGRADE_FELLOW_STARLEVEL());
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL Deserialize(byte[] buffer, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL Deserialize(Stream stream, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			// Decoding into an existing instance merges into it: fields missing from the stream
			// keep their earlier values.
			return Read(stream, -1, instance);
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL DeserializeLengthDelimited(Stream stream, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			// For example, if the prefix reads 9 and Position afterwards is 3, Read must end at
			// exactly 12.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_UPGRADE_FELLOW_STARLEVEL DeserializeLength(Stream stream, int length, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_UPGRADE_FELLOW_STARLEVEL Read(Stream stream, long limit, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			// Position is consulted only when a limit was given; a negative limit loops until
			// ReadByte signals the end.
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
						// The value is read as a raw 64-bit varint; the key's wire type is not
						// checked before reading it.
						instance.fellowguid = ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unrecognised field numbers are skipped rather than rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			// An unset fellowguid is left out entirely, so the encoded body has zero bytes.
			if (instance.has_fellowguid)
			{
				// Byte 8 encodes field 1 with the varint wire type.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.fellowguid);
			}
		}

		public static byte[] SerializeToBytes(CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_UPGRADE_FELLOW_STARLEVEL instance)
		{
			// The body is encoded fully before its length can be written ahead of it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_fellowguid { get { return m_isHave_fellowguid; } }
		/// <summary>
		/// Any assignment, including 0, marks fellowguid as present.
		/// </summary>
		public ulong fellowguid { get { return m_fellowguid; } set { m_fellowguid = value; m_isHave_fellowguid = true; } }
	}
}
