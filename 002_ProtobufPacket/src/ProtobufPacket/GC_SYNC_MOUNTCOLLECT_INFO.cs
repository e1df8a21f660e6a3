/*
 * Carries two integer lists, mountId as field 1 and leftTime as field 2, that are read side by
 * side by index. Read appends each occurrence to its list in the order it arrives, so entry i of
 * each list stays paired as long as the sender wrote them in matching order. Serialize writes all
 * of mountId and then all of leftTime, which keeps that pairing. Nothing checks that the two lists
 * have the same length. The Deserialize overloads differ only in the limit they pass to Read, and
 * SerializeLengthDelimited frames the output of SerializeToBytes with a varint size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_MOUNTCOLLECT_INFO_Handler.ReceivePacket: the mounts the
	/// player collected, fields as used by MountParam.SetMountCollect. Its id and fields are chosen
	/// here; no protocol definition for it was shipped. Fields: 1 mountId (repeated, the MountBase
	/// ids), 2 leftTime (repeated, the seconds left on each, -1 for one kept for good).
	/// </summary>
	[Serializable]
	public class GC_SYNC_MOUNTCOLLECT_INFO
	{
		/// <summary>
		/// Both lists start empty, so a new instance serializes to zero bytes and, after reading,
		/// holds only the received entries.
		/// </summary>
		private List<int> m_mountId = new List<int>();
		private List<int> m_leftTime = new List<int>();

		public static GC_SYNC_MOUNTCOLLECT_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_MOUNTCOLLECT_INFO());
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_MOUNTCOLLECT_INFO());
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_MOUNTCOLLECT_INFO());
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_MOUNTCOLLECT_INFO());
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO Deserialize(byte[] buffer, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO Deserialize(Stream stream, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO DeserializeLengthDelimited(Stream stream, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_MOUNTCOLLECT_INFO DeserializeLength(Stream stream, int length, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_MOUNTCOLLECT_INFO Read(Stream stream, long limit, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			// Replaces lists that were set to null through the setters, so the Add calls in the
			// switch cannot fail.
			if (instance.mountId == null)
				instance.mountId = new List<int>();
			if (instance.leftTime == null)
				instance.leftTime = new List<int>();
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
						instance.mountId.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						// Each occurrence of field 2 adds one entry. A leftTime of -1 arrives as a
						// ten-byte varint of all ones, and the int cast turns it back into -1.
						instance.leftTime.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			if (instance.mountId != null)
			{
				foreach (int v in instance.mountId)
				{
					// Keys 8 and 16 are fields 1 and 2 with wire type 0, one key per element
					// rather than a packed block. mountId [3, 4] with leftTime [-1, 60] writes 08
					// 03 08 04, then 10 followed by the ten bytes for -1, then 10 3C.
					stream.WriteByte(8);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.leftTime != null)
			{
				foreach (int v in instance.leftTime)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_MOUNTCOLLECT_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> mountId { get { return m_mountId; } set { m_mountId = value; } }
		public List<int> leftTime { get { return m_leftTime; } set { m_leftTime = value; } }
	}
}
