/*
 * Converts a message with one optional text field to and from protobuf wire format, using the
 * SilentOrbit ProtocolParser helpers. Every public Deserialize overload ends in Read. The
 * overloads differ only in whether they create the instance or reuse one, and whether reading
 * stops at end of stream or at a computed byte limit. Serialize writes the field only when the
 * string is non-null, and SerializeToBytes and SerializeLengthDelimited build on it.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_BWPP_CONFIRMMATCH_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_BWPP_CONFIRMMATCH
	{
		/// <summary>
		/// Presence flag, raised only by the confimTip setter and lowered by no member, so
		/// has_confimTip stays true even after null is assigned.
		/// </summary>
		private bool m_isHave_confimTip;
		private string m_confimTip;

		public static GC_BWPP_CONFIRMMATCH Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_BWPP_CONFIRMMATCH());
		}

		public static GC_BWPP_CONFIRMMATCH DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_BWPP_CONFIRMMATCH());
		}

		public static GC_BWPP_CONFIRMMATCH DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position. A stream at position 100 with length 4 gives
			// limit 104, and Read must stop exactly there.
			return Read(stream, stream.Position + length, new GC_BWPP_CONFIRMMATCH());
		}

		public static GC_BWPP_CONFIRMMATCH Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_BWPP_CONFIRMMATCH());
		}

		public static GC_BWPP_CONFIRMMATCH Deserialize(byte[] buffer, GC_BWPP_CONFIRMMATCH instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_BWPP_CONFIRMMATCH Deserialize(Stream stream, GC_BWPP_CONFIRMMATCH instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_BWPP_CONFIRMMATCH DeserializeLengthDelimited(Stream stream, GC_BWPP_CONFIRMMATCH instance)
		{
			// The varint prefix is consumed first, so Position already points past it when the
			// limit is computed.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_BWPP_CONFIRMMATCH DeserializeLength(Stream stream, int length, GC_BWPP_CONFIRMMATCH instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_BWPP_CONFIRMMATCH Read(Stream stream, long limit, GC_BWPP_CONFIRMMATCH instance)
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
						// Field 1 is decoded as a length-prefixed UTF-8 string; if the field
						// appears twice, the later value overwrites the earlier one.
						instance.confimTip = ProtocolParser.ReadString(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_BWPP_CONFIRMMATCH instance)
		{
			if (instance.confimTip != null)
			{
				// Key byte 10 is field number 1 times 8, plus wire type 2 for length-delimited
				// data.
				stream.WriteByte(10);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.confimTip));
			}
		}

		public static byte[] SerializeToBytes(GC_BWPP_CONFIRMMATCH instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_BWPP_CONFIRMMATCH instance)
		{
			// The body is built in a separate buffer because its length must be written before it.
			// For confimTip "ab" the body is 10, 2, 'a', 'b', so the prefix is 4.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_confimTip { get { return m_isHave_confimTip; } }
		public string confimTip { get { return m_confimTip; } set { m_confimTip = value; m_isHave_confimTip = true; } }
	}
}
