/*
 * Converts a request holding one optional integer, RecoverType, to and from protocol buffer wire
 * bytes. Deserialize, DeserializeLength and DeserializeLengthDelimited each work out a stop
 * position: none, Position plus a length, or Position plus a varint prefix. Each then passes that
 * position to Read with a new or supplied instance. Serialize writes RecoverType only after its
 * setter has run, and the two other writers build on it.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_RECOVERSTORE_USE_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.Attributes.
	/// </summary>
	[Serializable]
	public class CG_RECOVERSTORE_USE
	{
		/// <summary>
		/// Raised by the RecoverType setter, including when Read assigns the field.
		/// </summary>
		private bool m_isHave_RecoverType;
		private int m_RecoverType;

		public static CG_RECOVERSTORE_USE Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_RECOVERSTORE_USE());
		}

		public static CG_RECOVERSTORE_USE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_RECOVERSTORE_USE());
		}

		public static CG_RECOVERSTORE_USE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_RECOVERSTORE_USE());
		}

		public static CG_RECOVERSTORE_USE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_RECOVERSTORE_USE());
		}

		public static CG_RECOVERSTORE_USE Deserialize(byte[] buffer, CG_RECOVERSTORE_USE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_RECOVERSTORE_USE Deserialize(Stream stream, CG_RECOVERSTORE_USE instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_RECOVERSTORE_USE DeserializeLengthDelimited(Stream stream, CG_RECOVERSTORE_USE instance)
		{
			// ReadUInt32 consumes the varint length before Position is read, so the limit counts
			// from the first body byte.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_RECOVERSTORE_USE DeserializeLength(Stream stream, int length, CG_RECOVERSTORE_USE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_RECOVERSTORE_USE Read(Stream stream, long limit, CG_RECOVERSTORE_USE instance)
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
						// Read as an unsigned 64-bit varint and cast to int. A RecoverType of 2
						// arrives as 08 02.
						instance.RecoverType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Unknown field numbers are skipped according to their wire type rather than
				// rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// This check also fires when a skipped or varint value straddles the limit.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_RECOVERSTORE_USE instance)
		{
			if (instance.has_RecoverType)
			{
				stream.WriteByte(8);
				// Negative values are cast to ulong and take ten bytes, while values from 0 to 127
				// take one.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RecoverType);
			}
		}

		public static byte[] SerializeToBytes(CG_RECOVERSTORE_USE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_RECOVERSTORE_USE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_RecoverType { get { return m_isHave_RecoverType; } }
		public int RecoverType { get { return m_RecoverType; } set { m_RecoverType = value; m_isHave_RecoverType = true; } }
	}
}
