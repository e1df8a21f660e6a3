/*
 * Converts an animation-state message of four optional integers between object form and protobuf
 * wire bytes. Every Deserialize overload ends in Read, with a limit of -1 for read-to-end or
 * Position plus a length. Read stores each known field through its setter, which sets the matching
 * presence flag, and skips the rest. Serialize writes only flagged fields, in field order 1 to 4.
 * The byte-array and length-prefixed helpers wrap Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_ANIMATION_STATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_ANIMATION_STATE
	{
		/// <summary>
		/// Each value has its own presence flag, so a zero id or state is sent only when it was
		/// explicitly assigned.
		/// </summary>
		private bool m_isHave_objId;
		private int m_objId;
		private bool m_isHave_AnimationState;
		private int m_AnimationState;
		private bool m_isHave_SourceObjId;
		private int m_SourceObjId;
		private bool m_isHave_SourceSkillId;
		private int m_SourceSkillId;

		public static GC_UPDATE_ANIMATION_STATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_ANIMATION_STATE());
		}

		public static GC_UPDATE_ANIMATION_STATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_ANIMATION_STATE());
		}

		public static GC_UPDATE_ANIMATION_STATE DeserializeLength(Stream stream, int length)
		{
			// The limit is Position plus length taken at call time; Read must end exactly there or
			// it throws.
			return Read(stream, stream.Position + length, new GC_UPDATE_ANIMATION_STATE());
		}

		public static GC_UPDATE_ANIMATION_STATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_ANIMATION_STATE());
		}

		public static GC_UPDATE_ANIMATION_STATE Deserialize(byte[] buffer, GC_UPDATE_ANIMATION_STATE instance)
		{
			// The stream is disposed after Read returns, but the returned instance doesn't depend
			// on it.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_ANIMATION_STATE Deserialize(Stream stream, GC_UPDATE_ANIMATION_STATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_ANIMATION_STATE DeserializeLengthDelimited(Stream stream, GC_UPDATE_ANIMATION_STATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_ANIMATION_STATE DeserializeLength(Stream stream, int length, GC_UPDATE_ANIMATION_STATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_ANIMATION_STATE Read(Stream stream, long limit, GC_UPDATE_ANIMATION_STATE instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// At end of stream with a limit set, the message is truncated and
				// EndOfStreamException is thrown.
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
						// All four fields use the same varint-to-int truncation, so any int value
						// round-trips through Serialize and Read.
						instance.objId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.AnimationState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.SourceObjId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.SourceSkillId = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With no limit, the loop ends only at end of stream, so this check applies only to
			// bounded reads.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_ANIMATION_STATE instance)
		{
			if (instance.has_objId)
			{
				// Keys 8, 16, 24 and 32 are fields 1 to 4, each shifted left by 3 with wire type
				// 0. For objId 7 and AnimationState 2, only 08 07 10 02 is written.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.objId);
			}
			if (instance.has_AnimationState)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.AnimationState);
			}
			if (instance.has_SourceObjId)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SourceObjId);
			}
			if (instance.has_SourceSkillId)
			{
				// 32 is (field 4 << 3) | varint.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.SourceSkillId);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_ANIMATION_STATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_ANIMATION_STATE instance)
		{
			// Serializing to a buffer first gives the byte count the prefix needs.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_objId { get { return m_isHave_objId; } }
		public int objId { get { return m_objId; } set { m_objId = value; m_isHave_objId = true; } }
		public bool has_AnimationState { get { return m_isHave_AnimationState; } }
		public int AnimationState { get { return m_AnimationState; } set { m_AnimationState = value; m_isHave_AnimationState = true; } }
		public bool has_SourceObjId { get { return m_isHave_SourceObjId; } }
		public int SourceObjId { get { return m_SourceObjId; } set { m_SourceObjId = value; m_isHave_SourceObjId = true; } }
		public bool has_SourceSkillId { get { return m_isHave_SourceSkillId; } }
		/// <summary>
		/// As with the other fields, assigning SourceSkillId sets its flag, and no member here
		/// clears it.
		/// </summary>
		public int SourceSkillId { get { return m_SourceSkillId; } set { m_SourceSkillId = value; m_isHave_SourceSkillId = true; } }
	}
}
