/*
 * Encodes and decodes a protobuf message carrying one optional integer, curUnlockIndex, as field
 * 1. Read consumes keys until the stream ends or a byte limit is reached, storing field 1 through
 * its setter and skipping other field numbers. Serialize writes the key byte 8 and a varint only
 * when that setter has been called. The byte-array and length-delimited forms wrap Serialize
 * through a MemoryStream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_SPIRITSMATRIX_UNLOCKMULTI_PAK carries it to the server. Fields as used by
	/// MessagePacket, SpiritsMatrixWindow.
	/// </summary>
	[Serializable]
	public class CG_SPIRITSMATRIX_UNLOCKMULTI
	{
		/// <summary>
		/// Distinguishes a curUnlockIndex that was never set from one set to 0, which Serialize
		/// writes as 08 00.
		/// </summary>
		private bool m_isHave_curUnlockIndex;
		private int m_curUnlockIndex;

		public static CG_SPIRITSMATRIX_UNLOCKMULTI Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_SPIRITSMATRIX_UNLOCKMULTI());
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_SPIRITSMATRIX_UNLOCKMULTI());
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_SPIRITSMATRIX_UNLOCKMULTI());
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_SPIRITSMATRIX_UNLOCKMULTI());
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI Deserialize(byte[] buffer, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		/// <summary>
		/// Reads until ReadByte reports the end, so any later messages on the same stream are
		/// merged into this one; streams holding several messages need DeserializeLengthDelimited.
		/// </summary>
		public static CG_SPIRITSMATRIX_UNLOCKMULTI Deserialize(Stream stream, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI DeserializeLengthDelimited(Stream stream, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_SPIRITSMATRIX_UNLOCKMULTI DeserializeLength(Stream stream, int length, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_SPIRITSMATRIX_UNLOCKMULTI Read(Stream stream, long limit, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A limited read that hits end of stream throws rather than returning a partly
					// filled instance.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.curUnlockIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position can only be past the limit here, since the loop stops once Position reaches
			// it; for limit 5, a varint ending at 7 throws.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			if (instance.has_curUnlockIndex)
			{
				stream.WriteByte(8);
				// curUnlockIndex = 128 encodes as 80 01: the low seven bits are 0 with the
				// continuation bit set, then comes 1 for 128 >> 7.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.curUnlockIndex);
			}
		}

		public static byte[] SerializeToBytes(CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_SPIRITSMATRIX_UNLOCKMULTI instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_curUnlockIndex { get { return m_isHave_curUnlockIndex; } }
		/// <summary>
		/// Read calls this setter too, so a decoded field 1 raises has_curUnlockIndex.
		/// </summary>
		public int curUnlockIndex { get { return m_curUnlockIndex; } set { m_curUnlockIndex = value; m_isHave_curUnlockIndex = true; } }
	}
}
