/*
 * Carries an optional boolean and two optional integers as protobuf fields 1 to 3, and converts
 * them in both directions. Read assigns each known field through its property, which raises the
 * matching presence flag. Serialize emits only the flagged fields in field order, so an instance
 * with nothing set serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REMOVEEFFECT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_REMOVEEFFECT
	{
		/// <summary>
		/// There are two bools for the first field, one for presence and one for the value. A false
		/// value with the presence flag also false means the field was never set or received.
		/// </summary>
		private bool m_isHave_isForEffectCamera;
		private bool m_isForEffectCamera;
		private bool m_isHave_effectId;
		private int m_effectId;
		private bool m_isHave_objId;
		private int m_objId;

		public static GC_REMOVEEFFECT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REMOVEEFFECT());
		}

		public static GC_REMOVEEFFECT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REMOVEEFFECT());
		}

		public static GC_REMOVEEFFECT DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute. Starting at Position 8 with length 6, Read must finish at
			// exactly 14.
			return Read(stream, stream.Position + length, new GC_REMOVEEFFECT());
		}

		public static GC_REMOVEEFFECT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REMOVEEFFECT());
		}

		public static GC_REMOVEEFFECT Deserialize(byte[] buffer, GC_REMOVEEFFECT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REMOVEEFFECT Deserialize(Stream stream, GC_REMOVEEFFECT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REMOVEEFFECT DeserializeLengthDelimited(Stream stream, GC_REMOVEEFFECT instance)
		{
			// Reads the varint length, then treats that many following bytes as the message body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REMOVEEFFECT DeserializeLength(Stream stream, int length, GC_REMOVEEFFECT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REMOVEEFFECT Read(Stream stream, long limit, GC_REMOVEEFFECT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// End of stream is a normal stop only for an unbounded read. Under a limit it
				// means the body was cut short.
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
						// Field 1 is a varint-encoded boolean, decoded by ReadBool rather than
						// cast from an integer.
						instance.isForEffectCamera = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// The cast keeps the low 32 bits of the 64-bit varint, so a negative
						// effectId written by Serialize is restored.
						instance.effectId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// Field numbers other than 1 to 3 fall through the switch and are passed over by
				// wire type.
				ProtocolParser.SkipKey(stream, key);
			}
			// A value running beyond the limit leaves Position past it. The mismatch is reported
			// here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REMOVEEFFECT instance)
		{
			// isForEffectCamera set to false is still written after key 8, because only the flag
			// is tested.
			if (instance.has_isForEffectCamera)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.isForEffectCamera);
			}
			if (instance.has_effectId)
			{
				stream.WriteByte(16);
				// A negative effectId is sign-extended by the ulong cast and sent as a ten-byte
				// varint under key 16.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.effectId);
			}
			if (instance.has_objId)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
		}

		public static byte[] SerializeToBytes(GC_REMOVEEFFECT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REMOVEEFFECT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// With only objId = 3 set, the body is 24, 3 and the stream receives 2, 24, 3.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// Getters fall back to false and 0 when nothing was assigned, so check the has_ flags
		/// before trusting a value.
		/// </summary>
		public bool has_isForEffectCamera { get { return m_isHave_isForEffectCamera; } }
		public bool isForEffectCamera { get { return m_isForEffectCamera; } set { m_isForEffectCamera = value; m_isHave_isForEffectCamera = true; } }
		public bool has_effectId { get { return m_isHave_effectId; } }
		public int effectId { get { return m_effectId; } set { m_effectId = value; m_isHave_effectId = true; } }
		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
	}
}
