/*
 * Carries a single integer for an unmount request and converts it to and from protocol buffers
 * wire bytes. Each Deserialize variant forwards to Read, either with no limit (read until the
 * stream ends) or with an end position equal to the current position plus a length. Serialize
 * writes field 1 only if its setter has been called, so a fresh instance serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MOUNT_UNMOUNT_PAK carries it to the server. Fields as used by
	/// BeautifulMountController.
	/// </summary>
	[Serializable]
	public class CG_MOUNT_UNMOUNT
	{
		/// <summary>
		/// The flag defaults to false, so an instance built without assigning MountID puts no field
		/// on the wire.
		/// </summary>
		private bool m_isHave_MountID;
		private int m_MountID;

		public static CG_MOUNT_UNMOUNT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MOUNT_UNMOUNT());
		}

		public static CG_MOUNT_UNMOUNT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MOUNT_UNMOUNT());
		}

		public static CG_MOUNT_UNMOUNT DeserializeLength(Stream stream, int length)
		{
			// The limit is an absolute position. At position 10 with length 4, Read stops at 14
			// and requires the read to end exactly there.
			return Read(stream, stream.Position + length, new CG_MOUNT_UNMOUNT());
		}

		public static CG_MOUNT_UNMOUNT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MOUNT_UNMOUNT());
		}

		public static CG_MOUNT_UNMOUNT Deserialize(byte[] buffer, CG_MOUNT_UNMOUNT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MOUNT_UNMOUNT Deserialize(Stream stream, CG_MOUNT_UNMOUNT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MOUNT_UNMOUNT DeserializeLengthDelimited(Stream stream, CG_MOUNT_UNMOUNT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MOUNT_UNMOUNT DeserializeLength(Stream stream, int length, CG_MOUNT_UNMOUNT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MOUNT_UNMOUNT Read(Stream stream, long limit, CG_MOUNT_UNMOUNT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// A bounded read that reaches end of stream before its limit is reported as
					// truncated data rather than returning a partial instance.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// If field 1 appears again later in the input, the later value replaces
						// the earlier one.
						instance.MountID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MOUNT_UNMOUNT instance)
		{
			if (instance.has_MountID)
			{
				// Tag byte 8 encodes field 1 with the varint wire type, so MountID 7 serializes as
				// 08 07.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MountID);
			}
		}

		public static byte[] SerializeToBytes(CG_MOUNT_UNMOUNT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MOUNT_UNMOUNT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_MountID { get { return m_isHave_MountID; } }
		public int MountID { get { return m_MountID; } set { m_MountID = value; m_isHave_MountID = true; } }
	}
}
