/*
 * Converts a message holding an index and one nested cell-info message between its object form and
 * protocol buffer wire bytes. Read fills OpenIndex directly and hands field 2 to
 * _CHESSBOARD_CELL_INFO.DeserializeLengthDelimited. Serialize writes CellInfo back through
 * _CHESSBOARD_CELL_INFO.SerializeLengthDelimited. Each field has a presence flag raised by its
 * setter, and every Deserialize overload and serializer ends in Read or Serialize.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_OPEN_CHESSBOARD_CELL_INFO_Handler.ReceivePacket. Fields as used
	/// by ChessBoardController.
	/// </summary>
	[Serializable]
	public class GC_OPEN_CHESSBOARD_CELL_INFO
	{
		private bool m_isHave_OpenIndex;
		private int m_OpenIndex;
		/// <summary>
		/// Raised by the CellInfo setter, but Serialize tests CellInfo for null and does not read
		/// this flag.
		/// </summary>
		private bool m_isHave_CellInfo;
		private _CHESSBOARD_CELL_INFO m_CellInfo;

		public static GC_OPEN_CHESSBOARD_CELL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_OPEN_CHESSBOARD_CELL_INFO());
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_OPEN_CHESSBOARD_CELL_INFO());
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_OPEN_CHESSBOARD_CELL_INFO());
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_OPEN_CHESSBOARD_CELL_INFO());
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO Deserialize(byte[] buffer, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO Deserialize(Stream stream, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_OPEN_CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_OPEN_CHESSBOARD_CELL_INFO Read(Stream stream, long limit, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				// An exhausted stream ends an unbounded read normally. Within a bounded read it
				// throws, because the promised bytes never arrived.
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
						// Truncating the 64-bit varint to int restores negative values that
						// Serialize sign-extended, so -1 round-trips through ten varint bytes.
						instance.OpenIndex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// A second field-2 entry replaces the earlier CellInfo rather than merging
						// into it.
						instance.CellInfo = _CHESSBOARD_CELL_INFO.DeserializeLengthDelimited(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			// OpenIndex is written only after its setter has run, so an index left at its default
			// 0 produces no bytes.
			if (instance.has_OpenIndex)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.OpenIndex);
			}
			if (instance.CellInfo != null)
			{
				// Key 18 is field 2 with length-delimited wire type (2 << 3 | 2), matching the
				// length-delimited read of this field in Read.
				stream.WriteByte(18);
				_CHESSBOARD_CELL_INFO.SerializeLengthDelimited(stream, instance.CellInfo);
			}
		}

		public static byte[] SerializeToBytes(GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_OPEN_CHESSBOARD_CELL_INFO instance)
		{
			// Buffering first lets the length go before the body. A 5-byte body goes out as 05
			// followed by those 5 bytes.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_OpenIndex { get { return m_isHave_OpenIndex; } }
		public int OpenIndex { get { return m_OpenIndex; } set { m_OpenIndex = value; m_isHave_OpenIndex = true; } }
		public bool has_CellInfo { get { return m_isHave_CellInfo; } }
		public _CHESSBOARD_CELL_INFO CellInfo { get { return m_CellInfo; } set { m_CellInfo = value; m_isHave_CellInfo = true; } }
	}
}
