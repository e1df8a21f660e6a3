/*
 * Carries four values as a protocol-buffer message: LinkType, DownloadIndex and Channel as int
 * varints in fields 1 to 3, and IsLinkOrigin as a bool in field 4. Each Deserialize overload
 * passes a stream, an optional byte bound and a target instance to Read. Serialize emits only the
 * fields whose has_ flag a setter has raised. The byte-array and length-prefixed forms both go
 * through Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_CHATLINK_DOWNLOAD_PAK carries it to the server. Fields as used by
	/// ChatLinkItem.
	/// </summary>
	[Serializable]
	public class CG_CHATLINK_DOWNLOAD
	{
		/// <summary>
		/// Each m_isHave_ flag pairs with the value below it; only that property's setter sets the
		/// flag, and nothing clears it.
		/// </summary>
		private bool m_isHave_LinkType;
		private int m_LinkType;
		private bool m_isHave_DownloadIndex;
		private int m_DownloadIndex;
		private bool m_isHave_Channel;
		private int m_Channel;
		private bool m_isHave_IsLinkOrigin;
		private bool m_IsLinkOrigin;

		public static CG_CHATLINK_DOWNLOAD Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_CHATLINK_DOWNLOAD());
		}

		public static CG_CHATLINK_DOWNLOAD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_CHATLINK_DOWNLOAD());
		}

		public static CG_CHATLINK_DOWNLOAD DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_CHATLINK_DOWNLOAD());
		}

		public static CG_CHATLINK_DOWNLOAD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_CHATLINK_DOWNLOAD());
		}

		/// <summary>
		/// The MemoryStream is disposed once Read returns; the instance returned is the one passed
		/// in.
		/// </summary>
		public static CG_CHATLINK_DOWNLOAD Deserialize(byte[] buffer, CG_CHATLINK_DOWNLOAD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_CHATLINK_DOWNLOAD Deserialize(Stream stream, CG_CHATLINK_DOWNLOAD instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_CHATLINK_DOWNLOAD DeserializeLengthDelimited(Stream stream, CG_CHATLINK_DOWNLOAD instance)
		{
			// ReadUInt32 consumes the varint prefix, so the limit counts from the first key byte
			// of the body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_CHATLINK_DOWNLOAD DeserializeLength(Stream stream, int length, CG_CHATLINK_DOWNLOAD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_CHATLINK_DOWNLOAD Read(Stream stream, long limit, CG_CHATLINK_DOWNLOAD instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// A value of -1 is end of stream; it is expected without a limit but is an error
				// inside a bounded read.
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
						// Fields 1 to 3 all go through ReadUInt64 and a cast to int, keeping the
						// low 32 bits of the varint.
						instance.LinkType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.DownloadIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.Channel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Field 4 goes through its own bool reader instead of the int path;
						// assigning it through the setter marks has_IsLinkOrigin.
						instance.IsLinkOrigin = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a value that ran across the bound, for example a 2-byte Channel varint that
			// starts at the limit minus one.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_CHATLINK_DOWNLOAD instance)
		{
			if (instance.has_LinkType)
			{
				// Keys 8, 16, 24 and 32 are (field << 3) | 0 for fields 1 to 4; LinkType 1 with
				// DownloadIndex 7 writes 08 01 10 07.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.LinkType);
			}
			if (instance.has_DownloadIndex)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.DownloadIndex);
			}
			if (instance.has_Channel)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Channel);
			}
			if (instance.has_IsLinkOrigin)
			{
				// A false IsLinkOrigin is still written when its flag is set, so the receiver sees
				// an explicit false rather than an absent field.
				stream.WriteByte(32);
				ProtocolParser.WriteBool(stream, instance.IsLinkOrigin);
			}
		}

		public static byte[] SerializeToBytes(CG_CHATLINK_DOWNLOAD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_CHATLINK_DOWNLOAD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// This prefix is what lets several messages share one stream and be read back one at a
			// time.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_LinkType { get { return m_isHave_LinkType; } }
		public int LinkType { get { return m_LinkType; } set { m_LinkType = value; m_isHave_LinkType = true; } }
		public bool has_DownloadIndex { get { return m_isHave_DownloadIndex; } }
		public int DownloadIndex { get { return m_DownloadIndex; } set { m_DownloadIndex = value; m_isHave_DownloadIndex = true; } }
		public bool has_Channel { get { return m_isHave_Channel; } }
		public int Channel { get { return m_Channel; } set { m_Channel = value; m_isHave_Channel = true; } }
		public bool has_IsLinkOrigin { get { return m_isHave_IsLinkOrigin; } }
		public bool IsLinkOrigin { get { return m_IsLinkOrigin; } set { m_IsLinkOrigin = value; m_isHave_IsLinkOrigin = true; } }
	}
}
