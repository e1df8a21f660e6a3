/*
 * Carries an optional string SenderName (field 1) and an optional int OpenMoney (field 2) in
 * protobuf form through ProtocolParser. Read walks the keys and assigns through the property
 * setters, which also raise the has_ flags. Serialize writes SenderName as UTF-8 when non-null and
 * OpenMoney only when has_OpenMoney is set. The Deserialize overloads choose the instance and the
 * stop point, and the length-delimited pair adds or consumes a varint byte count.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_GUILDBOX_OPENCHECK_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_GUILDBOX_OPENCHECK
	{
		/// <summary>
		/// Set by the SenderName setter and never cleared. Serialize does not consult it and tests
		/// SenderName for null instead.
		/// </summary>
		private bool m_isHave_SenderName;
		private string m_SenderName;
		private bool m_isHave_OpenMoney;
		private int m_OpenMoney;

		public static GC_GUILDBOX_OPENCHECK Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_GUILDBOX_OPENCHECK());
		}

		public static GC_GUILDBOX_OPENCHECK DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_GUILDBOX_OPENCHECK());
		}

		public static GC_GUILDBOX_OPENCHECK DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_GUILDBOX_OPENCHECK());
		}

		public static GC_GUILDBOX_OPENCHECK Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_GUILDBOX_OPENCHECK());
		}

		public static GC_GUILDBOX_OPENCHECK Deserialize(byte[] buffer, GC_GUILDBOX_OPENCHECK instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_GUILDBOX_OPENCHECK Deserialize(Stream stream, GC_GUILDBOX_OPENCHECK instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_GUILDBOX_OPENCHECK DeserializeLengthDelimited(Stream stream, GC_GUILDBOX_OPENCHECK instance)
		{
			// Only the body length is encoded. E.g. a one-byte prefix of 9 at offset 4 leaves
			// Position at 5, so the limit is 14.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_GUILDBOX_OPENCHECK DeserializeLength(Stream stream, int length, GC_GUILDBOX_OPENCHECK instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_GUILDBOX_OPENCHECK Read(Stream stream, long limit, GC_GUILDBOX_OPENCHECK instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// A -1 here means end of stream. It ends an unbounded read quietly but throws for
				// a bounded one.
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
						// The string is decoded from the length-delimited bytes. A second field 1
						// replaces the first.
						instance.SenderName = ProtocolParser.ReadString(stream);
						continue;
					case 2:
						// Truncating the 64-bit varint to int restores negative amounts written by
						// Serialize.
						instance.OpenMoney = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Fields other than 1 and 2 are skipped by wire type and not kept.
				ProtocolParser.SkipKey(stream, key);
			}
			// Guards against a length-delimited value that crossed the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_GUILDBOX_OPENCHECK instance)
		{
			// An empty SenderName is still written, as key 10 and a length of 0. Only null is left
			// out.
			if (instance.SenderName != null)
			{
				stream.WriteByte(10);
				// The byte length of the UTF-8 form, not the character count, is what gets
				// prefixed. A non-ASCII character takes more than one byte.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.SenderName));
			}
			if (instance.has_OpenMoney)
			{
				// 16 = (2 << 3) | 0: field 2 as a varint.
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenMoney);
			}
		}

		public static byte[] SerializeToBytes(GC_GUILDBOX_OPENCHECK instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_GUILDBOX_OPENCHECK instance)
		{
			// The buffer fixes the body's byte count before any of it reaches the stream.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_SenderName { get { return m_isHave_SenderName; } }
		public string SenderName { get { return m_SenderName; } set { m_SenderName = value; m_isHave_SenderName = true; } }
		public bool has_OpenMoney { get { return m_isHave_OpenMoney; } }
		public int OpenMoney { get { return m_OpenMoney; } set { m_OpenMoney = value; m_isHave_OpenMoney = true; } }
	}
}
