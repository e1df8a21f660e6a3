/*
 * Encodes and decodes a protobuf message with one optional integer, isskip, through the
 * SilentOrbit ProtocolParser helpers. All Deserialize overloads funnel into Read, which ends
 * either at the end of the stream or at an absolute byte limit. All serialize paths funnel into
 * Serialize. Only a value set through the isskip setter is written, so an untouched instance
 * serializes to no bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SET_TREASURE_RESULT_IS_SEND_PAK carries it to the server. Fields as used by
	/// MessagePacket, TreasureController.
	/// </summary>
	[Serializable]
	public class CG_SET_TREASURE_RESULT_IS_SEND
	{
		/// <summary>
		/// Raised only by the isskip setter and never cleared, so reading into a reused instance
		/// leaves it set from earlier data.
		/// </summary>
		private bool m_isHave_isskip;
		private int m_isskip;

		public static CG_SET_TREASURE_RESULT_IS_SEND Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SET_TREASURE_RESULT_IS_SEND());
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SET_TREASURE_RESULT_IS_SEND());
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SET_TREASURE_RESULT_IS_SEND());
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SET_TREASURE_RESULT_IS_SEND());
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND Deserialize(byte[] buffer, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND Deserialize(Stream stream, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND DeserializeLengthDelimited(Stream stream, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			// The varint prefix is read first; for bytes 02 08 01 at Position 0 the length is 2,
			// and Read must stop at exactly 1 + 2 = 3.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SET_TREASURE_RESULT_IS_SEND DeserializeLength(Stream stream, int length, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SET_TREASURE_RESULT_IS_SEND Read(Stream stream, long limit, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// The first byte of the key is read by hand so that a clean end of stream can be
				// told apart from a message cut short before its limit.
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
						// A repeated field 1 overwrites the earlier value. The cast keeps the low
						// 32 bits, so a negative isskip, written as a 64-bit varint, reads back
						// unchanged.
						instance.isskip = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			if (instance.has_isskip)
			{
				// 8 is the key for field 1 with varint wire type (1 << 3 | 0); isskip = 1 encodes
				// as 08 01.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.isskip);
			}
		}

		public static byte[] SerializeToBytes(CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SET_TREASURE_RESULT_IS_SEND instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isskip { get { return m_isHave_isskip; } }
		public int isskip { get { return m_isskip; } set { m_isskip = value; m_isHave_isskip = true; } }
	}
}
