/*
 * Carries two integer lists and converts them to and from the Protocol Buffers wire format. Read
 * appends one element each time field 1 or field 2 occurs. Serialize writes each element as its
 * own key and varint, with all field 1 entries first and then the field 2 entries. The lists start
 * empty and can be replaced or set to null through the properties. Read recreates a null list
 * before decoding into it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_ACTIVITYMULTI_SYNC_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_ACTIVITYMULTI_SYNC
	{
		/// <summary>
		/// Lists carry no presence flag. An empty list and a null list both serialize to nothing.
		/// </summary>
		private List<int> m_ActivityId = new List<int>();
		private List<int> m_Multi = new List<int>();

		public static GC_ACTIVITYMULTI_SYNC Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_ACTIVITYMULTI_SYNC());
		}

		public static GC_ACTIVITYMULTI_SYNC DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_ACTIVITYMULTI_SYNC());
		}

		public static GC_ACTIVITYMULTI_SYNC DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_ACTIVITYMULTI_SYNC());
		}

		public static GC_ACTIVITYMULTI_SYNC Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_ACTIVITYMULTI_SYNC());
		}

		public static GC_ACTIVITYMULTI_SYNC Deserialize(byte[] buffer, GC_ACTIVITYMULTI_SYNC instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_ACTIVITYMULTI_SYNC Deserialize(Stream stream, GC_ACTIVITYMULTI_SYNC instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_ACTIVITYMULTI_SYNC DeserializeLengthDelimited(Stream stream, GC_ACTIVITYMULTI_SYNC instance)
		{
			// The end of the message is computed from stream.Position plus the varint prefix, so
			// the stream must report its position.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_ACTIVITYMULTI_SYNC DeserializeLength(Stream stream, int length, GC_ACTIVITYMULTI_SYNC instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_ACTIVITYMULTI_SYNC Read(Stream stream, long limit, GC_ACTIVITYMULTI_SYNC instance)
		{
			// These checks are needed because the setters accept null and Read calls Add on both
			// lists.
			if (instance.ActivityId == null)
				instance.ActivityId = new List<int>();
			if (instance.Multi == null)
				instance.Multi = new List<int>();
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
						// Appends rather than replaces, so decoding into a reused instance adds to
						// its existing entries. An instance holding [3] that reads ActivityId 7
						// ends with [3, 7]. Each element is expected as a separate varint entry
						// with its own key.
						instance.ActivityId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.Multi.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				// Unknown field numbers are stepped over by wire type, so the two lists still fill
				// correctly around them.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_ACTIVITYMULTI_SYNC instance)
		{
			// Lists [4, 5] and [2] produce 08 04 08 05 10 02. The two lists are written
			// independently, so their lengths need not match.
			if (instance.ActivityId != null)
			{
				foreach (int v in instance.ActivityId)
				{
					stream.WriteByte(8);
					// A negative element sign-extends to a ten-byte varint. The (int) cast in Read
					// turns it back into the same negative number.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.Multi != null)
			{
				foreach (int v in instance.Multi)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_ACTIVITYMULTI_SYNC instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_ACTIVITYMULTI_SYNC instance)
		{
			// The body is serialized to a buffer first so its byte count can be written as the
			// varint prefix before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> ActivityId { get { return m_ActivityId; } set { m_ActivityId = value; } }
		public List<int> Multi { get { return m_Multi; } set { m_Multi = value; } }
	}
}
