/*
 * Carries a love-wall message (an askType, an onWall flag and a list of _LOVEWALL_LOVER entries)
 * and converts it to and from protobuf wire bytes. Every Deserialize overload ends in Read. Read
 * gets -1 to read until the stream ends, or an absolute end position when a length is known; the
 * length-delimited forms first read a varint length prefix. Serialize writes the set scalars and
 * each lover as a nested length-delimited message, and SerializeLengthDelimited prefixes that
 * output with its byte count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_LOVEWALL_INFO_Handler.ReceivePacket. Fields as used by
	/// LoveWallData. Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_LOVEWALL_INFO
	{
		private bool m_isHave_askType;
		private int m_askType;
		private bool m_isHave_onWall;
		private bool m_onWall;
		private List<_LOVEWALL_LOVER> m_lovers = new List<_LOVEWALL_LOVER>();

		public static GC_LOVEWALL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_LOVEWALL_INFO());
		}

		public static GC_LOVEWALL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_LOVEWALL_INFO());
		}

		public static GC_LOVEWALL_INFO DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: from Position 10 with length 5, Read stops at 15. This needs
			// a stream that can report Position.
			return Read(stream, stream.Position + length, new GC_LOVEWALL_INFO());
		}

		public static GC_LOVEWALL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_LOVEWALL_INFO());
		}

		public static GC_LOVEWALL_INFO Deserialize(byte[] buffer, GC_LOVEWALL_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_LOVEWALL_INFO Deserialize(Stream stream, GC_LOVEWALL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_LOVEWALL_INFO DeserializeLengthDelimited(Stream stream, GC_LOVEWALL_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_LOVEWALL_INFO DeserializeLength(Stream stream, int length, GC_LOVEWALL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_LOVEWALL_INFO Read(Stream stream, long limit, GC_LOVEWALL_INFO instance)
		{
			// A caller may have set lovers to null; it is replaced here so that lover entries can
			// be appended.
			if (instance.lovers == null)
				instance.lovers = new List<_LOVEWALL_LOVER>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Running out of bytes is normal only when no limit was given. With a limit,
					// it means the stream ended before the declared length.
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
						instance.askType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.onWall = ProtocolParser.ReadBool(stream);
						continue;
					case 3:
						// Each lover is read through _LOVEWALL_LOVER's length-delimited reader and
						// appended, so the entries keep their wire order.
						instance.lovers.Add(_LOVEWALL_LOVER.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A field whose value runs across the limit leaves Position beyond it (for example 17
			// against a limit of 15), and the message is rejected here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_LOVEWALL_INFO instance)
		{
			if (instance.has_askType)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.askType);
			}
			if (instance.has_onWall)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.onWall);
			}
			if (instance.lovers != null)
			{
				foreach (_LOVEWALL_LOVER v in instance.lovers)
				{
					// 26 is field 3 with wire type 2 (3*8+2), matching the case 3 that Read
					// appends from.
					stream.WriteByte(26);
					_LOVEWALL_LOVER.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_LOVEWALL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_LOVEWALL_INFO instance)
		{
			// The body is serialized to a buffer first because its length has to be written before
			// it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The setters raise the presence flags; lovers has no flag, and Serialize writes it
		/// whenever it is non-null.
		/// </summary>
		public bool has_askType { get { return m_isHave_askType; } }
		public int askType { get { return m_askType; } set { m_askType = value; m_isHave_askType = true; } }
		public bool has_onWall { get { return m_isHave_onWall; } }
		public bool onWall { get { return m_onWall; } set { m_onWall = value; m_isHave_onWall = true; } }
		public List<_LOVEWALL_LOVER> lovers { get { return m_lovers; } set { m_lovers = value; } }
	}
}
