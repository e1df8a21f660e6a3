/*
 * Carries one optional integer, a story id, as field 1 of a protocol buffer message. Assigning
 * storyID raises a presence flag. Read assigns through the property whenever field 1 appears, and
 * Serialize writes the field only when that flag is set, so an instance that was never assigned
 * encodes to zero bytes. The deserialize overloads all call Read and differ only in whether it
 * stops at the end of the stream or at a byte limit, which the length-delimited form takes from a
 * varint prefix.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PLAYSTORY_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PLAYSTORY
	{
		/// <summary>
		/// Starts false and is raised only by the storyID setter; nothing clears it again.
		/// </summary>
		private bool m_isHave_storyID;
		private int m_storyID;

		public static GC_PLAYSTORY Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PLAYSTORY());
		}

		public static GC_PLAYSTORY DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PLAYSTORY());
		}

		public static GC_PLAYSTORY DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_PLAYSTORY());
		}

		public static GC_PLAYSTORY Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PLAYSTORY());
		}

		public static GC_PLAYSTORY Deserialize(byte[] buffer, GC_PLAYSTORY instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PLAYSTORY Deserialize(Stream stream, GC_PLAYSTORY instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PLAYSTORY DeserializeLengthDelimited(Stream stream, GC_PLAYSTORY instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PLAYSTORY DeserializeLength(Stream stream, int length, GC_PLAYSTORY instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PLAYSTORY Read(Stream stream, long limit, GC_PLAYSTORY instance)
		{
			// With a negative limit the Position check is short-circuited away, so unbounded reads
			// never query Position.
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
						// Keeps the low 32 bits of the varint, so a negative id written
						// sign-extended reads back unchanged; if field 1 appears twice, the later
						// value wins.
						instance.storyID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A bounded read must stop exactly on its limit; overshooting means a field ran past
			// the declared length.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PLAYSTORY instance)
		{
			if (instance.has_storyID)
			{
				// 8 is field 1 shifted left by 3 with wire type 0, the key that case 1 in Read
				// matches.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.storyID);
			}
		}

		public static byte[] SerializeToBytes(GC_PLAYSTORY instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PLAYSTORY instance)
		{
			// For storyID 5 the body is the two bytes 08 05, so the prefix written is the single
			// varint byte 02.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_storyID { get { return m_isHave_storyID; } }
		/// <summary>
		/// The setter raises the flag even for 0, so an explicit zero is still written, while an
		/// unassigned id is not.
		/// </summary>
		public int storyID { get { return m_storyID; } set { m_storyID = value; m_isHave_storyID = true; } }
	}
}
