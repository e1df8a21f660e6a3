/*
 * Converts a mount request of two integers and four strings to and from protocol buffers wire
 * bytes. Every deserialize entry point funnels into Read, which decodes fields 1 and 3 as varint
 * integers and fields 2, 4, 5 and 6 as length-prefixed UTF-8 strings. Serialize writes the fields
 * in ascending field order. Integers are written only when their has_ flags are set, while strings
 * are written whenever they are non-null. SerializeToBytes buffers that output, and
 * SerializeLengthDelimited puts the buffer's length in front of it as a varint.
 */
using System;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Client request; CG_MOUNT_MOUNT_PAK carries it to the server. Fields as used by
	/// BeautifulMountController.
	/// </summary>
	[Serializable]
	public class CG_MOUNT_MOUNT
	{
		/// <summary>
		/// Only the property setters set the presence flags, and nothing clears them, even when a
		/// string property is set to null.
		/// </summary>
		private bool m_isHave_MountID;
		private int m_MountID;
		private bool m_isHave_MountEffect;
		private string m_MountEffect;
		private bool m_isHave_MountMCount;
		private int m_MountMCount;
		private bool m_isHave_MountHColor;
		private string m_MountHColor;
		private bool m_isHave_MountBColor;
		private string m_MountBColor;
		private bool m_isHave_MountFColor;
		private string m_MountFColor;

		public static CG_MOUNT_MOUNT Deserialize(Stream stream)
		{
			return Read(stream, -1, new CG_MOUNT_MOUNT());
		}

		public static CG_MOUNT_MOUNT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new CG_MOUNT_MOUNT());
		}

		public static CG_MOUNT_MOUNT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new CG_MOUNT_MOUNT());
		}

		public static CG_MOUNT_MOUNT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new CG_MOUNT_MOUNT());
		}

		/// <summary>
		/// Fills the given instance in place. Fields missing from the buffer keep whatever values
		/// the instance already held, and the same object is returned.
		/// </summary>
		public static CG_MOUNT_MOUNT Deserialize(byte[] buffer, CG_MOUNT_MOUNT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static CG_MOUNT_MOUNT Deserialize(Stream stream, CG_MOUNT_MOUNT instance)
		{
			return Read(stream, -1, instance);
		}

		public static CG_MOUNT_MOUNT DeserializeLengthDelimited(Stream stream, CG_MOUNT_MOUNT instance)
		{
			// Relies on stream.Position, so the stream must report a position. The limit is
			// counted from just after the length prefix.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static CG_MOUNT_MOUNT DeserializeLength(Stream stream, int length, CG_MOUNT_MOUNT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static CG_MOUNT_MOUNT Read(Stream stream, long limit, CG_MOUNT_MOUNT instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				// Only the first key byte is read here, so that a clean end of stream can be told
				// apart from a key. ReadKey reads any further bytes of a multi-byte key.
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					// With no limit, running out of bytes is normal termination. With a limit, it
					// means the data was shorter than its stated length.
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					// Field number 0 is not valid in protocol buffers, so it is treated as corrupt
					// input instead of being skipped.
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.MountID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// ReadString reads a varint byte count and then that many UTF-8 bytes.
						instance.MountEffect = ProtocolParser.ReadString(stream);
						continue;
					case 3:
						instance.MountMCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						instance.MountHColor = ProtocolParser.ReadString(stream);
						continue;
					case 5:
						instance.MountBColor = ProtocolParser.ReadString(stream);
						continue;
					case 6:
						instance.MountFColor = ProtocolParser.ReadString(stream);
						continue;
				}
				// Field numbers not in the switch fall through to here and are skipped according
				// to their wire type, so extra fields in the input do not stop the read.
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, CG_MOUNT_MOUNT instance)
		{
			if (instance.has_MountID)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MountID);
			}
			// Strings are gated on being non-null rather than on has_MountEffect. A property that
			// was set to null therefore has has_ true but is still left out.
			if (instance.MountEffect != null)
			{
				// 18 is field 2 with wire type 2 (length-delimited), and 34, 42 and 50 below are
				// fields 4, 5 and 6 with the same wire type. 24 is field 3 as a varint.
				stream.WriteByte(18);
				// WriteBytes writes the UTF-8 byte count as a varint before the bytes. A non-ASCII
				// character adds more than one byte to that count.
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MountEffect));
			}
			if (instance.has_MountMCount)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.MountMCount);
			}
			if (instance.MountHColor != null)
			{
				stream.WriteByte(34);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MountHColor));
			}
			if (instance.MountBColor != null)
			{
				stream.WriteByte(42);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MountBColor));
			}
			if (instance.MountFColor != null)
			{
				stream.WriteByte(50);
				ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(instance.MountFColor));
			}
		}

		public static byte[] SerializeToBytes(CG_MOUNT_MOUNT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, CG_MOUNT_MOUNT instance)
		{
			// Serializing into a buffer first is what makes the length known before it is written.
			// MountID 5 alone becomes 08 05, which goes onto the stream as 02 08 05.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_MountID { get { return m_isHave_MountID; } }
		public int MountID { get { return m_MountID; } set { m_MountID = value; m_isHave_MountID = true; } }
		public bool has_MountEffect { get { return m_isHave_MountEffect; } }
		public string MountEffect { get { return m_MountEffect; } set { m_MountEffect = value; m_isHave_MountEffect = true; } }
		public bool has_MountMCount { get { return m_isHave_MountMCount; } }
		public int MountMCount { get { return m_MountMCount; } set { m_MountMCount = value; m_isHave_MountMCount = true; } }
		public bool has_MountHColor { get { return m_isHave_MountHColor; } }
		public string MountHColor { get { return m_MountHColor; } set { m_MountHColor = value; m_isHave_MountHColor = true; } }
		public bool has_MountBColor { get { return m_isHave_MountBColor; } }
		public string MountBColor { get { return m_MountBColor; } set { m_MountBColor = value; m_isHave_MountBColor = true; } }
		public bool has_MountFColor { get { return m_isHave_MountFColor; } }
		public string MountFColor { get { return m_MountFColor; } set { m_MountFColor = value; m_isHave_MountFColor = true; } }
	}
}
