/*
 * Carries an optional integer and an optional boolean, each with a presence flag. Read decodes
 * field 1 as a varint integer and field 2 as a bool, and skips any other field. Serialize writes
 * each one only if its flag is set. The same property setters serve both decoding and user
 * assignment, so either one marks a field for output.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FASHION_SHOW_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_FASHION_SHOW
	{
		private bool m_isHave_FashionPart;
		private int m_FashionPart;
		private bool m_isHave_IsShow;
		/// <summary>
		/// The flag separates "not sent" from false, which the bool alone cannot do.
		/// </summary>
		private bool m_IsShow;

		public static GC_FASHION_SHOW Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FASHION_SHOW());
		}

		public static GC_FASHION_SHOW DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FASHION_SHOW());
		}

		public static GC_FASHION_SHOW DeserializeLength(Stream stream, int length)
		{
			// The new instance starts with both flags false, so absent fields stay unset after the
			// read.
			return Read(stream, stream.Position + length, new GC_FASHION_SHOW());
		}

		public static GC_FASHION_SHOW Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FASHION_SHOW());
		}

		public static GC_FASHION_SHOW Deserialize(byte[] buffer, GC_FASHION_SHOW instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FASHION_SHOW Deserialize(Stream stream, GC_FASHION_SHOW instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FASHION_SHOW DeserializeLengthDelimited(Stream stream, GC_FASHION_SHOW instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FASHION_SHOW DeserializeLength(Stream stream, int length, GC_FASHION_SHOW instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FASHION_SHOW Read(Stream stream, long limit, GC_FASHION_SHOW instance)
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
					// Keys that decode to field 0 can only come from corrupt data, so parsing
					// stops here instead of skipping.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.FashionPart = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// The boolean goes through ReadBool rather than the integer path, matching
						// WriteBool on the write side.
						instance.IsShow = ProtocolParser.ReadBool(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FASHION_SHOW instance)
		{
			// Fields are written in ascending number order, but Read accepts them in any order.
			if (instance.has_FashionPart)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FashionPart);
			}
			if (instance.has_IsShow)
			{
				// Key 16 is field 2 as a varint. IsShow = false still produces this key, because
				// the has flag controls output.
				stream.WriteByte(16);
				ProtocolParser.WriteBool(stream, instance.IsShow);
			}
		}

		public static byte[] SerializeToBytes(GC_FASHION_SHOW instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FASHION_SHOW instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_FashionPart { get { return m_isHave_FashionPart; } }
		public int FashionPart { get { return m_FashionPart; } set { m_FashionPart = value; m_isHave_FashionPart = true; } }
		public bool has_IsShow { get { return m_isHave_IsShow; } }
		/// <summary>
		/// Assigning false marks the field present. Only a fresh instance leaves has_IsShow false.
		/// </summary>
		public bool IsShow { get { return m_IsShow; } set { m_IsShow = value; m_isHave_IsShow = true; } }
	}
}
