/*
 * Represents one chessboard cell as three optional varint fields: an open flag, an item id and an
 * item count, with protocol buffer read and write helpers. Read fills the properties by field
 * number, raising each presence flag through its setter. Serialize emits only flagged fields, as
 * keys 8, 16 and 24. Every field here is gated by its has_ flag, so a cell with nothing assigned
 * serializes to zero bytes.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Record carried inside GC_OPEN_CHESSBOARD_CELL_INFO, GC_REQ_CHESSBOARD_CELL_INFO. Fields as used
	/// by ChessBoardCell.
	/// </summary>
	[Serializable]
	public class _CHESSBOARD_CELL_INFO
	{
		/// <summary>
		/// Each value has a companion flag that only its setter raises. Serialize reads the flags
		/// to decide what to write.
		/// </summary>
		private bool m_isHave_IsOpen;
		private bool m_IsOpen;
		private bool m_isHave_ItemID;
		private int m_ItemID;
		private bool m_isHave_ItemCount;
		private int m_ItemCount;

		public static _CHESSBOARD_CELL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new _CHESSBOARD_CELL_INFO());
		}

		public static _CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new _CHESSBOARD_CELL_INFO());
		}

		public static _CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new _CHESSBOARD_CELL_INFO());
		}

		public static _CHESSBOARD_CELL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new _CHESSBOARD_CELL_INFO());
		}

		/// <summary>
		/// Passing an existing instance merges: fields missing from the buffer keep whatever the
		/// instance already held.
		/// </summary>
		public static _CHESSBOARD_CELL_INFO Deserialize(byte[] buffer, _CHESSBOARD_CELL_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static _CHESSBOARD_CELL_INFO Deserialize(Stream stream, _CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static _CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream, _CHESSBOARD_CELL_INFO instance)
		{
			// The varint prefix bounds the read. A cell record embedded in a larger message stops
			// exactly where its length says.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static _CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length, _CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static _CHESSBOARD_CELL_INFO Read(Stream stream, long limit, _CHESSBOARD_CELL_INFO instance)
		{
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
						// Assigning the result raises has_IsOpen even when the value is false, so
						// a read false survives a round trip.
						instance.IsOpen = ProtocolParser.ReadBool(stream);
						continue;
					case 2:
						// Item id and count are 64-bit varints cut to int. A value written from -1
						// reads back as -1.
						instance.ItemID = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.ItemCount = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// Position beyond the limit here means the last field crossed the record boundary, for
			// example a varint ending at 4 with a limit of 3.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, _CHESSBOARD_CELL_INFO instance)
		{
			// The check is on the flag, not the value, so an IsOpen explicitly set to false is
			// still written.
			if (instance.has_IsOpen)
			{
				// 8 = 1 * 8 + 0, field 1 as a varint. 16 and 24 below are fields 2 and 3.
				stream.WriteByte(8);
				ProtocolParser.WriteBool(stream, instance.IsOpen);
			}
			if (instance.has_ItemID)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemID);
			}
			if (instance.has_ItemCount)
			{
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.ItemCount);
			}
		}

		public static byte[] SerializeToBytes(_CHESSBOARD_CELL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, _CHESSBOARD_CELL_INFO instance)
		{
			// Building the body in its own buffer gives the length needed for the prefix. An empty
			// cell writes only the byte 0.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The flags can only be set through the value setters, never cleared.
		/// </summary>
		public bool has_IsOpen { get { return m_isHave_IsOpen; } }
		public bool IsOpen { get { return m_IsOpen; } set { m_IsOpen = value; m_isHave_IsOpen = true; } }
		public bool has_ItemID { get { return m_isHave_ItemID; } }
		public int ItemID { get { return m_ItemID; } set { m_ItemID = value; m_isHave_ItemID = true; } }
		public bool has_ItemCount { get { return m_isHave_ItemCount; } }
		public int ItemCount { get { return m_ItemCount; } set { m_ItemCount = value; m_isHave_ItemCount = true; } }
	}
}
