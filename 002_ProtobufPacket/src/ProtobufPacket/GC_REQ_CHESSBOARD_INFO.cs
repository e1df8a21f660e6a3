/*
 * Handles a chessboard state message with four optional int fields numbered 1 to 4. Read decodes
 * varints by field number and assigns them through the setters, which also record presence.
 * Serialize writes the present fields in field-number order, each behind a one-byte key. The other
 * public methods wrap these two to work with byte arrays, fixed lengths or length-prefixed
 * framing.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_REQ_CHESSBOARD_INFO_Handler.ReceivePacket. Fields as used by
	/// ChessBoardController.
	/// </summary>
	[Serializable]
	public class GC_REQ_CHESSBOARD_INFO
	{
		private bool m_isHave_CurNeedBindMoney;
		private int m_CurNeedBindMoney;
		private bool m_isHave_CurProcess;
		private int m_CurProcess;
		private bool m_isHave_TotalProcess;
		private int m_TotalProcess;
		private bool m_isHave_RemainingDays;
		private int m_RemainingDays;

		public static GC_REQ_CHESSBOARD_INFO Deserialize(Stream stream)
		{
			// Unlimited mode suits a stream that holds exactly one message and nothing after it.
			return Read(stream, -1, new GC_REQ_CHESSBOARD_INFO());
		}

		public static GC_REQ_CHESSBOARD_INFO DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_REQ_CHESSBOARD_INFO());
		}

		public static GC_REQ_CHESSBOARD_INFO DeserializeLength(Stream stream, int length)
		{
			// The caller must know the body size. Bytes after the limit are left unread in the
			// stream.
			return Read(stream, stream.Position + length, new GC_REQ_CHESSBOARD_INFO());
		}

		public static GC_REQ_CHESSBOARD_INFO Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_REQ_CHESSBOARD_INFO());
		}

		public static GC_REQ_CHESSBOARD_INFO Deserialize(byte[] buffer, GC_REQ_CHESSBOARD_INFO instance)
		{
			// The buffer is wrapped without copying its bytes, and the stream is disposed once
			// Read returns.
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_REQ_CHESSBOARD_INFO Deserialize(Stream stream, GC_REQ_CHESSBOARD_INFO instance)
		{
			// A reused instance keeps its earlier values for any field that this stream omits.
			return Read(stream, -1, instance);
		}

		public static GC_REQ_CHESSBOARD_INFO DeserializeLengthDelimited(Stream stream, GC_REQ_CHESSBOARD_INFO instance)
		{
			// Reading the prefix moves Position past it, and the limit is then taken from there.
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_REQ_CHESSBOARD_INFO DeserializeLength(Stream stream, int length, GC_REQ_CHESSBOARD_INFO instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_REQ_CHESSBOARD_INFO Read(Stream stream, long limit, GC_REQ_CHESSBOARD_INFO instance)
		{
			// The loop checks the limit only between fields, so a field crossing the limit is
			// found after the loop.
			while (limit < 0 || stream.Position < limit)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
				{
					if (limit < 0)
						break;
					// Within a limit, a truncated stream fails at once instead of returning a
					// half-filled instance.
					throw new EndOfStreamException();
				}
				Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
				switch (key.Field)
				{
					case 0:
						// A key of field 0 means earlier bytes were misread, so parsing stops
						// here.
						throw new Exception("Invalid field id: 0, something went wrong in the stream");
					case 1:
						// All four fields share the same pattern: read a varint and keep its low
						// 32 bits.
						instance.CurNeedBindMoney = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.CurProcess = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						instance.TotalProcess = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 4:
						// Field 4 repeated in the stream leaves only its last value.
						instance.RemainingDays = (int)ProtocolParser.ReadUInt64(stream);
						continue;
				}
				// An unknown field number is passed over, and its bytes count toward the limit.
				ProtocolParser.SkipKey(stream, key);
			}
			// The position must equal the limit exactly, so overshooting fails even though every
			// field decoded.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_REQ_CHESSBOARD_INFO instance)
		{
			// Fields go out in ascending number order, and unset fields take no bytes at all.
			if (instance.has_CurNeedBindMoney)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurNeedBindMoney);
			}
			if (instance.has_CurProcess)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.CurProcess);
			}
			if (instance.has_TotalProcess)
			{
				// 24 is (3 << 3) | 0. With CurProcess 2 and TotalProcess 10, the output is 10 02
				// 18 0A in hex.
				stream.WriteByte(24);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.TotalProcess);
			}
			if (instance.has_RemainingDays)
			{
				// 32 is (4 << 3) | 0, meaning field 4 with varint wire type.
				stream.WriteByte(32);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.RemainingDays);
			}
		}

		public static byte[] SerializeToBytes(GC_REQ_CHESSBOARD_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_REQ_CHESSBOARD_INFO instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			// The prefix uses varint encoding, so bodies under 128 bytes need a single length
			// byte.
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_CurNeedBindMoney { get { return m_isHave_CurNeedBindMoney; } }
		/// <summary>
		/// Presence is set on assignment and never reset, even when 0 is assigned.
		/// </summary>
		public int CurNeedBindMoney { get { return m_CurNeedBindMoney; } set { m_CurNeedBindMoney = value; m_isHave_CurNeedBindMoney = true; } }
		public bool has_CurProcess { get { return m_isHave_CurProcess; } }
		public int CurProcess { get { return m_CurProcess; } set { m_CurProcess = value; m_isHave_CurProcess = true; } }
		public bool has_TotalProcess { get { return m_isHave_TotalProcess; } }
		public int TotalProcess { get { return m_TotalProcess; } set { m_TotalProcess = value; m_isHave_TotalProcess = true; } }
		public bool has_RemainingDays { get { return m_isHave_RemainingDays; } }
		/// <summary>
		/// RemainingDays follows the same rule: the setter raises has_RemainingDays.
		/// </summary>
		public int RemainingDays { get { return m_RemainingDays; } set { m_RemainingDays = value; m_isHave_RemainingDays = true; } }
	}
}
