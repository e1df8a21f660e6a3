/*
 * Converts one protobuf message between bytes and an object with an optional flag (field 1) and a
 * repeated integer list (field 2). Every Deserialize overload ends in Read, passing either -1 to
 * read until the stream ends or an absolute end position built from a given or varint-prefixed
 * length. Serialize writes the flag only after its setter has run, then one tagged varint per list
 * entry. SerializeLengthDelimited prefixes that output with its length, which
 * DeserializeLengthDelimited reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_SYNC_JXGZAWARDTABLE_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_SYNC_JXGZAWARDTABLE
	{
		private bool m_isHave_IsOpen;
		private bool m_IsOpen;
		private List<int> m_AwardState = new List<int>();

		public static GC_SYNC_JXGZAWARDTABLE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_SYNC_JXGZAWARDTABLE());
		}

		public static GC_SYNC_JXGZAWARDTABLE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_SYNC_JXGZAWARDTABLE());
		}

		public static GC_SYNC_JXGZAWARDTABLE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_SYNC_JXGZAWARDTABLE());
		}

		public static GC_SYNC_JXGZAWARDTABLE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_SYNC_JXGZAWARDTABLE());
		}

		public static GC_SYNC_JXGZAWARDTABLE Deserialize(byte[] buffer, GC_SYNC_JXGZAWARDTABLE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_SYNC_JXGZAWARDTABLE Deserialize(Stream stream, GC_SYNC_JXGZAWARDTABLE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_SYNC_JXGZAWARDTABLE DeserializeLengthDelimited(Stream stream, GC_SYNC_JXGZAWARDTABLE instance)
		{
			// The varint prefix counts only the body bytes after it: a prefix of 4 read from
			// position 0 leaves Position at 1, so the limit is 5.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_SYNC_JXGZAWARDTABLE DeserializeLength(Stream stream, int length, GC_SYNC_JXGZAWARDTABLE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_SYNC_JXGZAWARDTABLE Read(Stream stream, long limit, GC_SYNC_JXGZAWARDTABLE instance)
		{
			// Read appends to this list, and a caller-supplied instance may hold null through the
			// setter, so the list must exist first.
			if (instance.AwardState == null)
				instance.AwardState = new List<int>();
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// With a limit, running out of bytes before reaching it means the message was
					// cut short.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						instance.IsOpen = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// Casting the varint to int keeps the low 32 bits, so a negative int
						// written as a ten-byte varint comes back unchanged.
						instance.AwardState.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// If a field's bytes run past the limit, the loop ends with Position beyond it, and
			// this check rejects that.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_SYNC_JXGZAWARDTABLE instance)
		{
			if (instance.has_IsOpen)
			{
				// 8 is the key for field 1 with varint wire type ((1 << 3) | 0); the 16 below is
				// field 2, also varint.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.IsOpen);
			}
			if (instance.AwardState != null)
			{
				foreach (int v in instance.AwardState)
				{
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_SYNC_JXGZAWARDTABLE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_SYNC_JXGZAWARDTABLE instance)
		{
			// The body is buffered first because its length must be written before it.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_IsOpen { get { return m_isHave_IsOpen; } }
		public bool IsOpen { get { return m_IsOpen; } set { m_IsOpen = value; m_isHave_IsOpen = true; } }
		public List<int> AwardState { get { return m_AwardState; } set { m_AwardState = value; } }
	}
}
