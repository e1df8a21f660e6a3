/*
 * Holds one optional int, SelectObjId, and converts it to and from protobuf field 1 as a varint.
 * The field is written only after its setter has run at least once, so a default instance
 * serializes to zero bytes. Reading field 1 from the input marks it present through that same
 * setter.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ENTER_YAOSHOUTUXI_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.
	/// </summary>
	[Serializable]
	public class CG_ENTER_YAOSHOUTUXI
	{
		private bool m_isHave_SelectObjId;
		private int m_SelectObjId;

		public static CG_ENTER_YAOSHOUTUXI Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ENTER_YAOSHOUTUXI());
		}

		public static CG_ENTER_YAOSHOUTUXI DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ENTER_YAOSHOUTUXI());
		}

		public static CG_ENTER_YAOSHOUTUXI DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_ENTER_YAOSHOUTUXI());
		}

		public static CG_ENTER_YAOSHOUTUXI Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ENTER_YAOSHOUTUXI());
		}

		public static CG_ENTER_YAOSHOUTUXI Deserialize(byte[] buffer, CG_ENTER_YAOSHOUTUXI instance)
		{
			// The MemoryStream wraps the caller's array and is disposed once Read returns; the
			// caller's instance is filled in place and returned.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ENTER_YAOSHOUTUXI Deserialize(Stream stream, CG_ENTER_YAOSHOUTUXI instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ENTER_YAOSHOUTUXI DeserializeLengthDelimited(Stream stream, CG_ENTER_YAOSHOUTUXI instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ENTER_YAOSHOUTUXI DeserializeLength(Stream stream, int length, CG_ENTER_YAOSHOUTUXI instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ENTER_YAOSHOUTUXI Read(Stream stream, long limit, CG_ENTER_YAOSHOUTUXI instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Reaching the end of the stream before a non-negative limit means the
					// declared length was larger than the data actually available.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If field 1 appears more than once, each occurrence overwrites the
						// earlier value, so the last one wins.
						instance.SelectObjId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ENTER_YAOSHOUTUXI instance)
		{
			if (instance.has_SelectObjId)
			{
				// Key byte 8 is field 1 with the varint wire type; SelectObjId = 5 serializes as
				// the two bytes 8, 5.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SelectObjId);
			}
		}

		public static byte[] SerializeToBytes(CG_ENTER_YAOSHOUTUXI instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ENTER_YAOSHOUTUXI instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// For the same value the length-delimited form is 2, 8, 5: a one-byte prefix counting
			// the two body bytes.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_SelectObjId { get { return m_isHave_SelectObjId; } }
		/// <summary>
		/// Setting the property is the only way to mark the field present for Serialize.
		/// </summary>
		public int SelectObjId { get { return m_SelectObjId; } set { m_SelectObjId = value; m_isHave_SelectObjId = true; } }
	}
}
