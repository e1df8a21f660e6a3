/*
 * Represents a client request that carries no values, so its encoded form is zero bytes long. Read
 * still walks any bytes it is given, rejecting field number 0 and skipping every other field, so
 * bytes that hold extra fields decode to an unchanged instance. The Deserialize overloads differ
 * only in the byte source and the limit they hand to Read.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_LOVEWALL_CANCEL_APPLY_PAK carries it to the server. No fields: the server
	/// knows the player. Its id is chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class CG_LOVEWALL_CANCEL_APPLY
	{
		public static CG_LOVEWALL_CANCEL_APPLY Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_LOVEWALL_CANCEL_APPLY());
		}

		public static CG_LOVEWALL_CANCEL_APPLY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_LOVEWALL_CANCEL_APPLY());
		}

		public static CG_LOVEWALL_CANCEL_APPLY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_LOVEWALL_CANCEL_APPLY());
		}

		public static CG_LOVEWALL_CANCEL_APPLY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_LOVEWALL_CANCEL_APPLY());
		}

		public static CG_LOVEWALL_CANCEL_APPLY Deserialize(byte[] buffer, CG_LOVEWALL_CANCEL_APPLY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_LOVEWALL_CANCEL_APPLY Deserialize(Stream stream, CG_LOVEWALL_CANCEL_APPLY instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_LOVEWALL_CANCEL_APPLY DeserializeLengthDelimited(Stream stream, CG_LOVEWALL_CANCEL_APPLY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			// A prefix of 0 makes the limit equal the current Position, so Read's loop never runs
			// and the instance comes back as given.
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_LOVEWALL_CANCEL_APPLY DeserializeLength(Stream stream, int length, CG_LOVEWALL_CANCEL_APPLY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_LOVEWALL_CANCEL_APPLY Read(Stream stream, long limit, CG_LOVEWALL_CANCEL_APPLY instance)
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
						// With no known fields, every key except field 0 falls through to SkipKey
						// below.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		/// <summary>
		/// Writes nothing, so SerializeToBytes returns an empty array.
		/// </summary>
		public static void Serialize(Stream stream, CG_LOVEWALL_CANCEL_APPLY instance)
		{
		}

		public static byte[] SerializeToBytes(CG_LOVEWALL_CANCEL_APPLY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		/// <summary>
		/// The output is a single byte, 0, which is the varint length prefix of an empty body;
		/// DeserializeLengthDelimited reads it back without touching any further bytes.
		/// </summary>
		public static void SerializeLengthDelimited(Stream stream, CG_LOVEWALL_CANCEL_APPLY instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

	}
}
