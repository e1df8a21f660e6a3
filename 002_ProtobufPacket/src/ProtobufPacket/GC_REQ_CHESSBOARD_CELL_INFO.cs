/*
 * Carries two repeated protobuf fields: field 1 is a list of nested cell records, and field 2 is a
 * list of ints. Unlike the single-value messages, there are no has_ flags. Presence is shown by
 * list contents, and Serialize writes one keyed entry per element. Read makes sure both lists
 * exist before the loop adds to them. The Deserialize overloads only choose the limit and the
 * target instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQ_CHESSBOARD_CELL_INFO_Handler.ReceivePacket. Fields as used
	/// by ChessBoardController.
	/// </summary>
	[Serializable]
	public class GC_REQ_CHESSBOARD_CELL_INFO
	{
		/// <summary>
		/// The initializers give a fresh instance empty lists, so parsing and serializing work
		/// without setup.
		/// </summary>
		private List<_CHESSBOARD_CELL_INFO> m_ChessBoardCellsInfo = new List<_CHESSBOARD_CELL_INFO>();
		private List<int> m_HeightQualityItemIDS = new List<int>();

		public static GC_REQ_CHESSBOARD_CELL_INFO Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_REQ_CHESSBOARD_CELL_INFO());
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQ_CHESSBOARD_CELL_INFO());
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length)
		{
			// The length covers every repeated entry. Nested records must also end inside it.
			return Read(stream, stream.Position + length, new GC_REQ_CHESSBOARD_CELL_INFO());
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQ_CHESSBOARD_CELL_INFO());
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO Deserialize(byte[] buffer, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			// Parsing into the supplied instance adds to whatever its lists already hold.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO Deserialize(Stream stream, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO DeserializeLengthDelimited(Stream stream, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQ_CHESSBOARD_CELL_INFO DeserializeLength(Stream stream, int length, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQ_CHESSBOARD_CELL_INFO Read(Stream stream, long limit, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			// The setters accept null, so Read replaces a null list with an empty one before
			// adding to it.
			if (instance.ChessBoardCellsInfo == null)
				instance.ChessBoardCellsInfo = new List<_CHESSBOARD_CELL_INFO>();
			if (instance.HeightQualityItemIDS == null)
				instance.HeightQualityItemIDS = new List<int>();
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
						// Each field-1 entry carries its own length prefix, and the element type
						// reads exactly that many bytes.
						instance.ChessBoardCellsInfo.Add(_CHESSBOARD_CELL_INFO.DeserializeLengthDelimited(stream));
						continue;
					case 2:
						// Field 2 is read one varint per key here, so each ID arrives as a
						// separate keyed entry.
						instance.HeightQualityItemIDS.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// A nested record that ran past the outer limit is caught here.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			// A null list writes nothing, the same as an empty one.
			if (instance.ChessBoardCellsInfo != null)
			{
				foreach (_CHESSBOARD_CELL_INFO v in instance.ChessBoardCellsInfo)
				{
					// 10 is (1 << 3) | 2, meaning field 1 with length-delimited wire type. The
					// nested writer adds the length itself.
					stream.WriteByte(10);
					_CHESSBOARD_CELL_INFO.SerializeLengthDelimited(stream, v);
				}
			}
			if (instance.HeightQualityItemIDS != null)
			{
				foreach (int v in instance.HeightQualityItemIDS)
				{
					// IDs 5 and 7 are written as 10 05 10 07 in hex, each one behind its own key.
					stream.WriteByte(16);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQ_CHESSBOARD_CELL_INFO instance)
		{
			// A message with both lists empty has an empty body, so the prefix is the single byte
			// 0.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		/// <summary>
		/// The setter stores the given list reference as it is, so later changes to that list show
		/// in this message.
		/// </summary>
		public List<_CHESSBOARD_CELL_INFO> ChessBoardCellsInfo { get { return m_ChessBoardCellsInfo; } set { m_ChessBoardCellsInfo = value; } }
		public List<int> HeightQualityItemIDS { get { return m_HeightQualityItemIDS; } set { m_HeightQualityItemIDS = value; } }
	}
}
