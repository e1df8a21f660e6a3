/*
 * Converts a server message of four optional fields between its object form and protocol buffers
 * wire bytes. Every Deserialize overload ends in Read, either with limit -1 or with an end
 * position computed from a length, and every Serialize path ends in Serialize, which writes only
 * the fields whose has_ flag is set. Each property setter also raises its has_ flag, so Read marks
 * exactly the fields it saw in the stream. Fields absent from the input keep whatever value the
 * passed instance already held.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_PLAY_EFFECT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_PLAY_EFFECT
	{
		/// <summary>
		/// Each value is paired with an m_isHave_ flag that starts false; only the matching setter
		/// turns it true, and nothing here clears it again.
		/// </summary>
		private bool m_isHave_isForEffectCamera;
		private bool m_isForEffectCamera;
		private bool m_isHave_EffectID;
		private int m_EffectID;
		private bool m_isHave_ObjID;
		private int m_ObjID;
		private bool m_isHave_isForCreateObj;
		private bool m_isForCreateObj;

		public static GC_PLAY_EFFECT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_PLAY_EFFECT());
		}

		public static GC_PLAY_EFFECT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_PLAY_EFFECT());
		}

		public static GC_PLAY_EFFECT DeserializeLength(Stream stream, int length)
		{
			// Reading Position requires a stream that supports it; the limit is absolute, so
			// Position 10 and length 6 give limit 16.
			return Read(stream, stream.Position + length, new GC_PLAY_EFFECT());
		}

		public static GC_PLAY_EFFECT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_PLAY_EFFECT());
		}

		public static GC_PLAY_EFFECT Deserialize(byte[] buffer, GC_PLAY_EFFECT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_PLAY_EFFECT Deserialize(Stream stream, GC_PLAY_EFFECT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_PLAY_EFFECT DeserializeLengthDelimited(Stream stream, GC_PLAY_EFFECT instance)
		{
			// The prefix is a varint length of the kind SerializeLengthDelimited writes, so a
			// 6-byte body is preceded by the single byte 6.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_PLAY_EFFECT DeserializeLength(Stream stream, int length, GC_PLAY_EFFECT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_PLAY_EFFECT Read(Stream stream, long limit, GC_PLAY_EFFECT instance)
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
				// The first key byte is passed in already read; ReadKey continues into further
				// bytes when the key varint needs them and splits it into field number and wire
				// type.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.isForEffectCamera = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// The varint is decoded as 64 bits and cut to int, so a negative EffectID
						// written as ten bytes comes back unchanged, e.g. -1 round-trips as -1.
						instance.EffectID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.ObjID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.isForCreateObj = ProtocolParser.ReadBool(stream);
						continue;
				}
				// Any other field number is passed over according to its wire type instead of
				// being rejected.
				ProtocolParser.SkipKey(stream, key);
			}
			// A field that started inside the limit but ended beyond it leaves Position past the
			// limit, and that is caught here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_PLAY_EFFECT instance)
		{
			if (instance.has_isForEffectCamera)
			{
				// 8 is the protobuf key (1 << 3) | 0, field 1 with varint wire type; 16, 24 and 32
				// below are fields 2, 3 and 4 built the same way.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isForEffectCamera);
			}
			if (instance.has_EffectID)
			{
				stream.WriteByte(16);
				// Casting a negative int to ulong sign-extends it, which is why negatives take ten
				// bytes on the wire.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.EffectID);
			}
			if (instance.has_ObjID)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjID);
			}
			if (instance.has_isForCreateObj)
			{
				stream.WriteByte(32);
				ProtocolParser.WriteBool(stream, instance.isForCreateObj);
			}
		}

		public static byte[] SerializeToBytes(GC_PLAY_EFFECT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_PLAY_EFFECT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The length prefix counts only the message bytes, not itself.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_isForEffectCamera { get { return m_isHave_isForEffectCamera; } }
		public bool isForEffectCamera { get { return m_isForEffectCamera; } set { m_isForEffectCamera = value; m_isHave_isForEffectCamera = true; } }
		public bool has_EffectID { get { return m_isHave_EffectID; } }
		public int EffectID { get { return m_EffectID; } set { m_EffectID = value; m_isHave_EffectID = true; } }
		public bool has_ObjID { get { return m_isHave_ObjID; } }
		public int ObjID { get { return m_ObjID; } set { m_ObjID = value; m_isHave_ObjID = true; } }
		public bool has_isForCreateObj { get { return m_isHave_isForCreateObj; } }
		public bool isForCreateObj { get { return m_isForCreateObj; } set { m_isForCreateObj = value; m_isHave_isForCreateObj = true; } }
	}
}
