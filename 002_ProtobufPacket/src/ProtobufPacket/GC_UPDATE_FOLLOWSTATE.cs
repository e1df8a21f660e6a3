/*
 * Converts a server update with two optional integers, an object id and a follow state, to and
 * from protocol-buffer wire bytes. Every Deserialize overload funnels into Read, which loops over
 * key and value pairs until the stream ends or a byte limit is reached. Serialize writes only the
 * fields whose presence flag is set, in field-number order, and SerializeToBytes and
 * SerializeLengthDelimited build on it. Presence flags are turned on only by the property setters.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_FOLLOWSTATE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_FOLLOWSTATE
	{
		/// <summary>
		/// Each value is paired with a flag so that absent fields are left out when writing.
		/// </summary>
		private bool m_isHave_ObjID;
		private int m_ObjID;
		private bool m_isHave_FollowState;
		private int m_FollowState;

		public static GC_UPDATE_FOLLOWSTATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_FOLLOWSTATE());
		}

		public static GC_UPDATE_FOLLOWSTATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_FOLLOWSTATE());
		}

		public static GC_UPDATE_FOLLOWSTATE DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute. At Position 10 with length 4, Read must stop exactly at 14 or
			// it throws.
			return Read(stream, stream.Position + length, new GC_UPDATE_FOLLOWSTATE());
		}

		public static GC_UPDATE_FOLLOWSTATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_FOLLOWSTATE());
		}

		public static GC_UPDATE_FOLLOWSTATE Deserialize(byte[] buffer, GC_UPDATE_FOLLOWSTATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_FOLLOWSTATE Deserialize(Stream stream, GC_UPDATE_FOLLOWSTATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_FOLLOWSTATE DeserializeLengthDelimited(Stream stream, GC_UPDATE_FOLLOWSTATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_FOLLOWSTATE DeserializeLength(Stream stream, int length, GC_UPDATE_FOLLOWSTATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_FOLLOWSTATE Read(Stream stream, long limit, GC_UPDATE_FOLLOWSTATE instance)
		{
			// In unbounded mode the short-circuit means Position is never read, so a stream
			// without position support still works there.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The byte already read is passed in so ReadKey can continue a key longer than one
				// byte.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// A zero field number cannot come from a valid encoder, so reading stops
						// here instead of skipping.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// Later copies of a field replace earlier ones.
						instance.ObjID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.FollowState = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_FOLLOWSTATE instance)
		{
			if (instance.has_ObjID)
			{
				// With ObjID 7 and FollowState 1 the output is 08 07 10 01, four bytes.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjID);
			}
			if (instance.has_FollowState)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.FollowState);
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_FOLLOWSTATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_FOLLOWSTATE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix is the body length as a varint: 04 for the four-byte example above.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_ObjID { get { return m_isHave_ObjID; } }
		/// <summary>
		/// Setting ObjID to 0 still turns on has_ObjID, so 08 00 is written.
		/// </summary>
		public int ObjID { get { return m_ObjID; } set { m_ObjID = value; m_isHave_ObjID = true; } }
		public bool has_FollowState { get { return m_isHave_FollowState; } }
		public int FollowState { get { return m_FollowState; } set { m_FollowState = value; m_isHave_FollowState = true; } }
	}
}
