/*
 * Converts a message carrying a result code and three repeated fields (guid, Name, Level) between
 * objects and the protocol buffer wire format. Every public Deserialize overload ends in Read and
 * differs only in the limit it passes. A limit of -1 means read until the stream ends; otherwise
 * the limit is the current Position plus a length. Serialize does the reverse, and
 * SerializeToBytes and SerializeLengthDelimited wrap it. Ret's presence is tracked by a flag that
 * only its setter raises, while the lists carry no flag and are written one element at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_FINDPLAYER_Handler.ReceivePacket. Fields as used by
	/// WriteMailLogic.
	/// </summary>
	[Serializable]
	public class GC_FINDPLAYER
	{
		/// <summary>
		/// Only the Ret setter raises this flag, and nothing clears it, so once Ret is assigned or
		/// read it is always serialized.
		/// </summary>
		private bool m_isHave_Ret;
		private int m_Ret;
		/// <summary>
		/// The lists start empty so Read can Add to them at once; the setters accept null, which
		/// Read replaces and Serialize skips.
		/// </summary>
		private List<ulong> m_guid = new List<ulong>();
		private List<string> m_Name = new List<string>();
		private List<int> m_Level = new List<int>();

		public static GC_FINDPLAYER Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_FINDPLAYER());
		}

		public static GC_FINDPLAYER DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_FINDPLAYER());
		}

		public static GC_FINDPLAYER DeserializeLength(Stream stream, int length)
		{
			// The limit is absolute: at Position 10 with length 20, Read stops at 30. This path
			// reads Position, so the stream must support it.
			return Read(stream, stream.Position + length, new GC_FINDPLAYER());
		}

		public static GC_FINDPLAYER Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_FINDPLAYER());
		}

		public static GC_FINDPLAYER Deserialize(byte[] buffer, GC_FINDPLAYER instance)
		{
			// The caller's instance is filled in place: scalars are overwritten, but values are
			// appended to the existing lists, not cleared first.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_FINDPLAYER Deserialize(Stream stream, GC_FINDPLAYER instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_FINDPLAYER DeserializeLengthDelimited(Stream stream, GC_FINDPLAYER instance)
		{
			// The prefix is read before the limit is computed, so Position already points past the
			// prefix and the limit covers only the body.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_FINDPLAYER DeserializeLength(Stream stream, int length, GC_FINDPLAYER instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_FINDPLAYER Read(Stream stream, long limit, GC_FINDPLAYER instance)
		{
			// A list set to null through its property is rebuilt here, because cases 2 to 4 call
			// Add without checking.
			if (instance.guid == null)
				instance.guid = new List<ulong>();
			if (instance.Name == null)
				instance.Name = new List<string>();
			if (instance.Level == null)
				instance.Level = new List<int>();
			// With limit -1, the || short-circuits, so Position is never read and streams without
			// a position can be used.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					throw new EndOfStreamException();
				}
				// The first key byte has already been consumed, so ReadKey continues from it, and
				// key.Field holds the field number.
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// The cast keeps the low 32 bits. A Ret of -1 is written as the 64-bit
						// value 0xFFFFFFFFFFFFFFFF and comes back as -1.
						instance.Ret = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.guid.Add(ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.Name.Add(ProtocolParser.ReadString(stream));
						continue;
					case 4:
						instance.Level.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position can pass the limit when the last value read crosses it; ending exactly on
			// the limit is the only accepted case.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_FINDPLAYER instance)
		{
			if (instance.has_Ret)
			{
				// Each key byte is (field << 3) | wire type: 8 is field 1 as a varint, 16 is field
				// 2, 26 is field 3 with wire type 2 (length-delimited), and 32 is field 4.
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.Ret);
			}
			if (instance.guid != null)
			{
				foreach (ulong v in instance.guid)
				{
					// Repeated values are written unpacked, with one key per element: guid [5, 7]
					// becomes 16 05 16 07.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, v);
				}
			}
			if (instance.Name != null)
			{
				foreach (string v in instance.Name)
				{
					stream.WriteByte(26);
					// A string goes out as UTF-8 bytes under the length-delimited key, which is
					// the form ReadString in case 3 expects.
					ProtocolParser.WriteBytes(stream, Encoding.UTF8.GetBytes(v));
				}
			}
			if (instance.Level != null)
			{
				foreach (int v in instance.Level)
				{
					stream.WriteByte(32);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_FINDPLAYER instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_FINDPLAYER instance)
		{
			// The body is built in a separate buffer first, so its length is known before the
			// prefix is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_Ret { get { return m_isHave_Ret; } }
		public int Ret { get { return m_Ret; } set { m_Ret = value; m_isHave_Ret = true; } }
		public List<ulong> guid { get { return m_guid; } set { m_guid = value; } }
		public List<string> Name { get { return m_Name; } set { m_Name = value; } }
		public List<int> Level { get { return m_Level; } set { m_Level = value; } }
	}
}
