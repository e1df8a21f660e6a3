/*
 * Serializes a request holding a single optional integer, isOpen, as protobuf field 1. Every
 * Deserialize overload reaches Read, which assigns field 1 through the setter and skips unknown
 * keys. Serialize writes the field only after the setter has been used, so the presence flag, not
 * the value, decides whether anything is sent.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SET_SOCIALUI_IS_NEEDTO_UPDATE_PAK carries it to the server. Fields as used by
	/// WriteMailLogic.
	/// </summary>
	[Serializable]
	public class CG_SET_SOCIALUI_IS_NEEDTO_UPDATE
	{
		/// <summary>
		/// Lets 0 be sent on purpose. Setting isOpen = 0 sets this flag and Serialize writes bytes
		/// 08 00, while an untouched instance writes nothing.
		/// </summary>
		private bool m_isHave_isOpen;
		private int m_isOpen;

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE());
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE());
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE());
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SET_SOCIALUI_IS_NEEDTO_UPDATE());
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE Deserialize(byte[] buffer, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE Deserialize(Stream stream, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE DeserializeLengthDelimited(Stream stream, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			// A prefix of 2 followed by bytes 08 01 yields isOpen = 1 and leaves the stream just
			// past those bytes.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE DeserializeLength(Stream stream, int length, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SET_SOCIALUI_IS_NEEDTO_UPDATE Read(Stream stream, long limit, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// ReadByte returns -1 at end of stream, which is the only way an unbounded read
				// finishes.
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
						// Values wider than 32 bits lose their high bits in the cast to int.
						instance.isOpen = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Reached only after the loop stops. In bounded mode the position must then equal the
			// limit exactly.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			if (instance.has_isOpen)
			{
				stream.WriteByte(8);
				// The cast to ulong sign-extends negatives, so only non-negative values get the
				// short varint form. For example, 1 is the single byte 01.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isOpen);
			}
		}

		public static byte[] SerializeToBytes(CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SET_SOCIALUI_IS_NEEDTO_UPDATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// Body and prefix are written in two steps. The prefix must come first so the reader
			// knows where the body ends.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isOpen { get { return m_isHave_isOpen; } }
		public int isOpen { get { return m_isOpen; } set { m_isOpen = value; m_isHave_isOpen = true; } }
	}
}
