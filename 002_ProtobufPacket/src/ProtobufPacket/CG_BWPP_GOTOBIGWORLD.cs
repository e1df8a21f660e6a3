/*
 * Handles the protocol buffer form of a one-field message whose only value is the integer opType.
 * Deserialize overloads pick an instance and a byte limit and call Read, which sets opType through
 * its property so has_opType becomes true. Serialize writes key 8 and the varint only when that
 * flag is set. SerializeLengthDelimited frames the result with a varint byte count for use inside
 * a longer stream.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_BWPP_GOTOBIGWORLD_PAK carries it to the server. Fields as used by
	/// BWPPController, MessagePacket.
	/// </summary>
	[Serializable]
	public class CG_BWPP_GOTOBIGWORLD
	{
		/// <summary>
		/// This stays false until opType is assigned, and it decides whether Serialize writes
		/// anything.
		/// </summary>
		private bool m_isHave_opType;
		private int m_opType;

		public static CG_BWPP_GOTOBIGWORLD Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_BWPP_GOTOBIGWORLD());
		}

		public static CG_BWPP_GOTOBIGWORLD DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_BWPP_GOTOBIGWORLD());
		}

		public static CG_BWPP_GOTOBIGWORLD DeserializeLength(Stream stream, int length)
		{
			// The stream must report Position, because the limit is computed from it.
			return Read(stream, stream.Position + length, new CG_BWPP_GOTOBIGWORLD());
		}

		public static CG_BWPP_GOTOBIGWORLD Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_BWPP_GOTOBIGWORLD());
		}

		public static CG_BWPP_GOTOBIGWORLD Deserialize(byte[] buffer, CG_BWPP_GOTOBIGWORLD instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_BWPP_GOTOBIGWORLD Deserialize(Stream stream, CG_BWPP_GOTOBIGWORLD instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_BWPP_GOTOBIGWORLD DeserializeLengthDelimited(Stream stream, CG_BWPP_GOTOBIGWORLD instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_BWPP_GOTOBIGWORLD DeserializeLength(Stream stream, int length, CG_BWPP_GOTOBIGWORLD instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_BWPP_GOTOBIGWORLD Read(Stream stream, long limit, CG_BWPP_GOTOBIGWORLD instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// Without a limit, running out of bytes is the normal end of the message.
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
						// Example: 08 05 sets opType to 5, and a later 08 07 would replace it with
						// 7.
						instance.opType = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position can exceed the limit when a read or skipped value is longer than the
			// remaining frame.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_BWPP_GOTOBIGWORLD instance)
		{
			if (instance.has_opType)
			{
				stream.WriteByte(8);
				// opType 0 is still written when set, as 08 00.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.opType);
			}
		}

		public static byte[] SerializeToBytes(CG_BWPP_GOTOBIGWORLD instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_BWPP_GOTOBIGWORLD instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			// Example: opType 3 gives the body 08 03 and the output 02 08 03.
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_opType { get { return m_isHave_opType; } }
		public int opType { get { return m_opType; } set { m_opType = value; m_isHave_opType = true; } }
	}
}
