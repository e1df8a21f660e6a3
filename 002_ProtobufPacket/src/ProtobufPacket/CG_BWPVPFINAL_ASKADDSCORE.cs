/*
 * Encodes and decodes a four-field request: an unsigned 64-bit HelpMemGuid, an int HelpType, a
 * string HelpName and a bool isAdd10Times. Read dispatches on field number and assigns through the
 * properties, raising the has_ flags. Serialize writes the two numeric fields and the bool when
 * flagged, and the string whenever it is non-null, each behind its protocol buffer key byte.
 * Byte-array and length-prefixed variants wrap these two routines, so the framing rules stay in
 * one place.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BWPVPFINAL_ASKADDSCORE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Attributes.
	/// </summary>
	[Serializable]
	public class CG_BWPVPFINAL_ASKADDSCORE
	{
		/// <summary>
		/// The has_ flags are raised only by the setters and are never cleared by any method here.
		/// </summary>
		private bool m_isHave_HelpMemGuid;
		private ulong m_HelpMemGuid;
		private bool m_isHave_HelpType;
		private int m_HelpType;
		private bool m_isHave_HelpName;
		private string m_HelpName;
		private bool m_isHave_isAdd10Times;
		/// <summary>
		/// A false value with its flag set still serializes, unlike an unset one.
		/// </summary>
		private bool m_isAdd10Times;

		public static CG_BWPVPFINAL_ASKADDSCORE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BWPVPFINAL_ASKADDSCORE());
		}

		public static CG_BWPVPFINAL_ASKADDSCORE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BWPVPFINAL_ASKADDSCORE());
		}

		public static CG_BWPVPFINAL_ASKADDSCORE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_BWPVPFINAL_ASKADDSCORE());
		}

		public static CG_BWPVPFINAL_ASKADDSCORE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BWPVPFINAL_ASKADDSCORE());
		}

		public static CG_BWPVPFINAL_ASKADDSCORE Deserialize(byte[] buffer, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BWPVPFINAL_ASKADDSCORE Deserialize(Stream stream, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BWPVPFINAL_ASKADDSCORE DeserializeLengthDelimited(Stream stream, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// The length prefix must match the body exactly, or Read throws at its final check.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BWPVPFINAL_ASKADDSCORE DeserializeLength(Stream stream, int length, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BWPVPFINAL_ASKADDSCORE Read(Stream stream, long limit, CG_BWPVPFINAL_ASKADDSCORE instance)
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
						instance.HelpMemGuid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.HelpType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// This is the counterpart to the length-prefixed UTF-8 bytes Serialize
						// writes under key 26.
						instance.HelpName = ProtocolParser.ReadString(stream);
						continue;
					case 4:
						// Field 4 is decoded as a bool from its varint.
						instance.isAdd10Times = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			// Fields are written in number order, 1 to 4, each behind its key byte.
			if (instance.has_HelpMemGuid)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.HelpMemGuid);
			}
			if (instance.has_HelpType)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.HelpType);
			}
			// This tests for null, not has_HelpName, so an empty string is still sent while a null
			// one is dropped even if assigned.
			if (instance.HelpName != null)
			{
				// Key 26 is field 3 with wire type 2, length-delimited.
				stream.WriteByte(26);
				// The byte count of the UTF-8 encoding, not the character count, determines the
				// payload length.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.HelpName));
			}
			if (instance.has_isAdd10Times)
			{
				// Key 32 is field 4 with varint wire type.
				stream.WriteByte(32);
				// Example: isAdd10Times true gives bytes 20 01.
				ProtocolParser.WriteBool(stream, instance.isAdd10Times);
			}
		}

		public static byte[] SerializeToBytes(CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BWPVPFINAL_ASKADDSCORE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body length as a varint, so a body of 128 bytes or more takes at
			// least two prefix bytes.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_HelpMemGuid { get { return m_isHave_HelpMemGuid; } }
		public ulong HelpMemGuid { get { return m_HelpMemGuid; } set { m_HelpMemGuid = value; m_isHave_HelpMemGuid = true; } }
		public bool has_HelpType { get { return m_isHave_HelpType; } }
		public int HelpType { get { return m_HelpType; } set { m_HelpType = value; m_isHave_HelpType = true; } }
		public bool has_HelpName { get { return m_isHave_HelpName; } }
		public string HelpName { get { return m_HelpName; } set { m_HelpName = value; m_isHave_HelpName = true; } }
		public bool has_isAdd10Times { get { return m_isHave_isAdd10Times; } }
		public bool isAdd10Times { get { return m_isAdd10Times; } set { m_isAdd10Times = value; m_isHave_isAdd10Times = true; } }
	}
}
