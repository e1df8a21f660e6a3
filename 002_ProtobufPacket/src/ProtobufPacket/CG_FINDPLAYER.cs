/*
 * Converts a request with an optional unsigned 64-bit Guid (field 1) and an optional string Name
 * (field 2) to and from the protocol-buffer wire format through ProtocolParser. Every Deserialize
 * overload ends in Read, which is bounded either by the end of the stream or by a byte limit.
 * Every serialize entry point ends in Serialize. Each property setter also raises the matching
 * has_ flag. Serialize writes Guid only when its flag is set, but writes Name whenever it is
 * non-null.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_FINDPLAYER_PAK carries it to the server. Fields as used by WriteMailLogic.
	/// </summary>
	[Serializable]
	public class CG_FINDPLAYER
	{
		/// <summary>
		/// Raised only by the Guid setter and never cleared, so a Guid explicitly set to 0 is still
		/// written.
		/// </summary>
		private bool m_isHave_Guid;
		private ulong m_Guid;
		private bool m_isHave_Name;
		private string m_Name;

		public static CG_FINDPLAYER Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_FINDPLAYER());
		}

		public static CG_FINDPLAYER DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_FINDPLAYER());
		}

		public static CG_FINDPLAYER DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_FINDPLAYER());
		}

		public static CG_FINDPLAYER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_FINDPLAYER());
		}

		/// <summary>
		/// Fills the caller's instance rather than a new one, so fields absent from buffer keep
		/// their earlier values.
		/// </summary>
		public static CG_FINDPLAYER Deserialize(byte[] buffer, CG_FINDPLAYER instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_FINDPLAYER Deserialize(Stream stream, CG_FINDPLAYER instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_FINDPLAYER DeserializeLengthDelimited(Stream stream, CG_FINDPLAYER instance)
		{
			// The prefix is a varint. If byte 5 is read at position 0, Position becomes 1 and the
			// limit is 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_FINDPLAYER DeserializeLength(Stream stream, int length, CG_FINDPLAYER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_FINDPLAYER Read(Stream stream, long limit, CG_FINDPLAYER instance)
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
					// Field number 0 is never valid in protocol buffers, so reaching it means the
					// reader has lost its place in the stream.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The assignment goes through the setter, which marks has_Guid. A second
						// field 1 overwrites the first, so the last value read is kept.
						instance.Guid = ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.Name = ProtocolParser.ReadString(stream);
						continue;
				}
				// Any field other than 1 or 2 is skipped according to its wire type, so extra
				// fields from a sender do not break decoding.
				ProtocolParser.SkipKey(stream, key);
			}
			// Fires when a field's data runs past the limit, for example a string length that
			// overshoots the region.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_FINDPLAYER instance)
		{
			if (instance.has_Guid)
			{
				// 8 is (1 << 3) | 0, meaning field 1 with the varint wire type.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, instance.Guid);
			}
			if (instance.Name != null)
			{
				// 18 is (2 << 3) | 2, meaning field 2, length-delimited. The string is written as
				// its UTF-8 byte count followed by the bytes.
				stream.WriteByte(18);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.Name));
			}
		}

		public static byte[] SerializeToBytes(CG_FINDPLAYER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_FINDPLAYER instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// An instance with nothing to write still gets a prefix: the single byte 0.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Guid { get { return m_isHave_Guid; } }
		public ulong Guid { get { return m_Guid; } set { m_Guid = value; m_isHave_Guid = true; } }
		public bool has_Name { get { return m_isHave_Name; } }
		public string Name { get { return m_Name; } set { m_Name = value; m_isHave_Name = true; } }
	}
}
