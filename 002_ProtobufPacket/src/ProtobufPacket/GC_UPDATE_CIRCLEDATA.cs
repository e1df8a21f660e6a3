/*
 * Converts a server update holding three integer lists to and from protocol-buffer wire bytes
 * through SilentOrbit's ProtocolParser. Every Deserialize overload ends in Read, either unbounded
 * (limit -1, read until the stream runs out) or bounded by a byte count given by the caller or
 * read from a varint prefix. Serialize writes each list element as its own key and varint, and
 * SerializeLengthDelimited puts a byte count in front of that output. Read adds to whatever lists
 * the instance already holds, so reusing an instance grows its lists instead of replacing them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATE_CIRCLEDATA_Handler.ReceivePacket. Fields as used by
	/// MissionManager.
	/// </summary>
	[Serializable]
	public class GC_UPDATE_CIRCLEDATA
	{
		/// <summary>
		/// The lists start empty, so a new message serializes to zero bytes; the setters below may
		/// store null, and both Read and Serialize cope with that.
		/// </summary>
		private List<int> m_nSceneID = new List<int>();
		private List<int> m_nCircleID = new List<int>();
		private List<int> m_nCurMisID = new List<int>();

		public static GC_UPDATE_CIRCLEDATA Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATE_CIRCLEDATA());
		}

		public static GC_UPDATE_CIRCLEDATA DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATE_CIRCLEDATA());
		}

		public static GC_UPDATE_CIRCLEDATA DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATE_CIRCLEDATA());
		}

		public static GC_UPDATE_CIRCLEDATA Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATE_CIRCLEDATA());
		}

		public static GC_UPDATE_CIRCLEDATA Deserialize(byte[] buffer, GC_UPDATE_CIRCLEDATA instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATE_CIRCLEDATA Deserialize(Stream stream, GC_UPDATE_CIRCLEDATA instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATE_CIRCLEDATA DeserializeLengthDelimited(Stream stream, GC_UPDATE_CIRCLEDATA instance)
		{
			// The prefix is a varint. The limit is measured from the position after it: a prefix
			// 02 read at position 0 leaves Position 1, so limit is 3.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATE_CIRCLEDATA DeserializeLength(Stream stream, int length, GC_UPDATE_CIRCLEDATA instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATE_CIRCLEDATA Read(Stream stream, long limit, GC_UPDATE_CIRCLEDATA instance)
		{
			// Restores lists that were nulled through the setters, so the Add calls below cannot
			// hit a null list.
			if (instance.nSceneID == null)
				instance.nSceneID = new List<int>();
			if (instance.nCircleID == null)
				instance.nCircleID = new List<int>();
			if (instance.nCurMisID == null)
				instance.nCurMisID = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				// Reads one byte first so a clean end can be told apart from a cut-off message. In
				// unbounded mode -1 ends the loop; in bounded mode it means the stream ended
				// before the limit.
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
						// Each element has its own key. The 64-bit varint is cut to int, so a
						// negative value written by Serialize as a ten-byte varint reads back
						// unchanged.
						instance.nSceneID.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 2:
						instance.nCircleID.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
					case 3:
						instance.nCurMisID.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Catches a field whose value ran past the limit, for example a varint that straddles
			// the boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATE_CIRCLEDATA instance)
		{
			if (instance.nSceneID != null)
			{
				foreach (int v in instance.nSceneID)
				{
					// 8 is (1 << 3) | 0, field 1 with varint wire type. For example, nSceneID [5,
					// 300] becomes 08 05 08 AC 02.
					stream.WriteByte(8);
					// Casting int to ulong sign-extends, so -1 becomes 0xFFFFFFFFFFFFFFFF and
					// takes ten varint bytes.
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.nCircleID != null)
			{
				foreach (int v in instance.nCircleID)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
			if (instance.nCurMisID != null)
			{
				foreach (int v in instance.nCurMisID)
				{
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATE_CIRCLEDATA instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATE_CIRCLEDATA instance)
		{
			// The body is built in a buffer first because its length must be known before the
			// prefix is written.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public List<int> nSceneID { get { return m_nSceneID; } set { m_nSceneID = value; } }
		public List<int> nCircleID { get { return m_nCircleID; } set { m_nCircleID = value; } }
		public List<int> nCurMisID { get { return m_nCurMisID; } set { m_nCurMisID = value; } }
	}
}
