/*
 * Serializes a request with two integer fields, numbered 1 and 2, to and from protocol buffer
 * bytes. Every public Deserialize overload reaches Read. They differ in the byte source, in
 * whether a target instance is supplied, and in whether the end comes from the stream, a length
 * argument or a varint prefix. Encoding relies on the has_ flags that the setters raise, so only
 * assigned fields reach the wire.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_ASK_COLLECT_PAK carries it to the server. Fields as used by
	/// Obj_MainPlayer.CollectAndFriends.
	/// </summary>
	[Serializable]
	public class CG_ASK_COLLECT
	{
		/// <summary>
		/// True once objId has been assigned, by a caller or by Read; a zero objId is still written
		/// when this is set.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_coltype;
		private int m_coltype;

		public static CG_ASK_COLLECT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_ASK_COLLECT());
		}

		public static CG_ASK_COLLECT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_ASK_COLLECT());
		}

		public static CG_ASK_COLLECT DeserializeLength(Stream stream, int length)
		{
			// No prefix is read; the given byte count, measured from the current Position, bounds
			// the message.
			return Read(stream, stream.Position + length, new CG_ASK_COLLECT());
		}

		public static CG_ASK_COLLECT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_ASK_COLLECT());
		}

		public static CG_ASK_COLLECT Deserialize(byte[] buffer, CG_ASK_COLLECT instance)
		{
			// Reading into a passed-in instance merges: fields absent from the buffer keep their
			// prior values.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_ASK_COLLECT Deserialize(Stream stream, CG_ASK_COLLECT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_ASK_COLLECT DeserializeLengthDelimited(Stream stream, CG_ASK_COLLECT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_ASK_COLLECT DeserializeLength(Stream stream, int length, CG_ASK_COLLECT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_ASK_COLLECT Read(Stream stream, long limit, CG_ASK_COLLECT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A stream that ends before the known limit means the message is truncated,
					// and that is an error.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Values beyond int range are cut to their low 32 bits by the cast.
						instance.coltype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a last field that ran past the limit, which the loop test alone would let
			// through.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_ASK_COLLECT instance)
		{
			if (instance.has_objId)
			{
				stream.WriteByte(8);
				// The int is widened to ulong before varint encoding, so a negative objId takes
				// ten bytes.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_coltype)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.coltype);
			}
		}

		public static byte[] SerializeToBytes(CG_ASK_COLLECT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_ASK_COLLECT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length goes out as a varint, so a body under 128 bytes adds a single byte of
			// prefix.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_coltype { get { return m_isHave_coltype; } }
		public int coltype { get { return m_coltype; } set { m_coltype = value; m_isHave_coltype = true; } }
	}
}
