/*
 * Carries an optional int spiritsID as field 1 and an optional bool isUseSutff as field 2, each
 * with a presence flag set by its property setter. Read decodes field 1 as a varint truncated to
 * int and field 2 through ProtocolParser.ReadBool, skipping any other field. Serialize writes the
 * flagged fields with keys 8 and 16. A Serialize followed by a Deserialize restores both values
 * and their flags.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITS_UPDATE_PAK carries it to the server. Fields as used by
	/// SpiritsIconWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITS_UPDATE
	{
		private bool m_isHave_spiritsID;
		private int m_spiritsID;
		private bool m_isHave_isUseSutff;
		/// <summary>
		/// A default false cannot be told from an explicit false except through
		/// m_isHave_isUseSutff.
		/// </summary>
		private bool m_isUseSutff;

		public static CG_SPIRITS_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITS_UPDATE());
		}

		public static CG_SPIRITS_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITS_UPDATE());
		}

		public static CG_SPIRITS_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITS_UPDATE());
		}

		public static CG_SPIRITS_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITS_UPDATE());
		}

		public static CG_SPIRITS_UPDATE Deserialize(byte[] buffer, CG_SPIRITS_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SPIRITS_UPDATE Deserialize(Stream stream, CG_SPIRITS_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITS_UPDATE DeserializeLengthDelimited(Stream stream, CG_SPIRITS_UPDATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITS_UPDATE DeserializeLength(Stream stream, int length, CG_SPIRITS_UPDATE instance)
		{
			// length is added to the current Position, so the stream has to be positioned at the
			// start of the message when this is called.
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITS_UPDATE Read(Stream stream, long limit, CG_SPIRITS_UPDATE instance)
		{
			// When limit is negative the || short-circuits, so this loop condition does not read
			// Position in unbounded mode.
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
						instance.spiritsID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Reading a false value still goes through the setter, so has_isUseSutff
						// becomes true.
						instance.isUseSutff = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITS_UPDATE instance)
		{
			if (instance.has_spiritsID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.spiritsID);
			}
			if (instance.has_isUseSutff)
			{
				stream.WriteByte(16);
				// This is written even when the value is false, as long as the flag is set, so
				// Read on the other side can tell an explicit false from an absent field.
				ProtocolParser.WriteBool(stream, instance.isUseSutff);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITS_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITS_UPDATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// SerializeToBytes runs first because the body's length has to go out before the body
			// itself.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_spiritsID { get { return m_isHave_spiritsID; } }
		public int spiritsID { get { return m_spiritsID; } set { m_spiritsID = value; m_isHave_spiritsID = true; } }
		public bool has_isUseSutff { get { return m_isHave_isUseSutff; } }
		public bool isUseSutff { get { return m_isUseSutff; } set { m_isUseSutff = value; m_isHave_isUseSutff = true; } }
	}
}
