/*
 * Encodes and decodes a message holding an int, ishelp, and a string, applicant. Read maps field 1
 * to ishelp and field 2 to applicant and skips any other field. Serialize writes ishelp when its
 * flag is set and applicant when it is not null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ASK_FORREFINE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ASK_FORREFINE
	{
		/// <summary>
		/// A fresh instance has both flags false and applicant null, so serializing it yields no
		/// bytes.
		/// </summary>
		private bool m_isHave_ishelp;
		private int m_ishelp;
		private bool m_isHave_applicant;
		private string m_applicant;

		public static GC_ASK_FORREFINE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ASK_FORREFINE());
		}

		public static GC_ASK_FORREFINE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ASK_FORREFINE());
		}

		public static GC_ASK_FORREFINE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ASK_FORREFINE());
		}

		public static GC_ASK_FORREFINE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ASK_FORREFINE());
		}

		public static GC_ASK_FORREFINE Deserialize(byte[] buffer, GC_ASK_FORREFINE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ASK_FORREFINE Deserialize(Stream stream, GC_ASK_FORREFINE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ASK_FORREFINE DeserializeLengthDelimited(Stream stream, GC_ASK_FORREFINE instance)
		{
			// A length of 0 sets the limit to the current Position, so Read returns at once with
			// no fields set.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ASK_FORREFINE DeserializeLength(Stream stream, int length, GC_ASK_FORREFINE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ASK_FORREFINE Read(Stream stream, long limit, GC_ASK_FORREFINE instance)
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
						instance.ishelp = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString reads a length and then that many bytes; if they cross the
						// limit, the check after the loop throws.
						instance.applicant = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ASK_FORREFINE instance)
		{
			if (instance.has_ishelp)
			{
				stream.WriteByte(8);
				// Key 8 is field 1 with the varint wire type; the int is widened to ulong first.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ishelp);
			}
			if (instance.applicant != null)
			{
				// 18 is (2 << 3) | 2, field 2 as length-delimited bytes; an empty applicant still
				// writes the key and a zero length.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.applicant));
			}
		}

		public static byte[] SerializeToBytes(GC_ASK_FORREFINE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ASK_FORREFINE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ishelp { get { return m_isHave_ishelp; } }
		public int ishelp { get { return m_ishelp; } set { m_ishelp = value; m_isHave_ishelp = true; } }
		public bool has_applicant { get { return m_isHave_applicant; } }
		/// <summary>
		/// has_applicant turns true even when null is assigned, yet Serialize then writes nothing
		/// for applicant.
		/// </summary>
		public string applicant { get { return m_applicant; } set { m_applicant = value; m_isHave_applicant = true; } }
	}
}
