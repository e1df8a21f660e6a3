/*
 * Encodes and decodes a message that carries an optional channel number (field 1) and a repeated
 * list of _HONGBAO entries (field 2), each nested as a length-delimited sub-message. Read assigns
 * channel through its setter, so has_channel reports whether field 1 appeared, and it hands each
 * field-2 payload to _HONGBAO.DeserializeLengthDelimited. Serialize mirrors this, writing channel
 * only when has_channel is set and then each entry in list order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_HONGBAO_LIST_Handler.ReceivePacket. Fields as used by
	/// HongBaoData. Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_HONGBAO_LIST
	{
		/// <summary>
		/// This flag is set only by the channel setter and never cleared, so once channel is
		/// assigned, even to 0, it is serialized.
		/// </summary>
		private bool m_isHave_channel;
		private int m_channel;
		private List<_HONGBAO> m_hongBao = new List<_HONGBAO>();

		public static GC_HONGBAO_LIST Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_HONGBAO_LIST());
		}

		public static GC_HONGBAO_LIST DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_HONGBAO_LIST());
		}

		public static GC_HONGBAO_LIST DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_HONGBAO_LIST());
		}

		public static GC_HONGBAO_LIST Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_HONGBAO_LIST());
		}

		/// <summary>
		/// Reading into an existing instance appends to hongBao and overwrites channel only if
		/// field 1 is present.
		/// </summary>
		public static GC_HONGBAO_LIST Deserialize(byte[] buffer, GC_HONGBAO_LIST instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_HONGBAO_LIST Deserialize(Stream stream, GC_HONGBAO_LIST instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_HONGBAO_LIST DeserializeLengthDelimited(Stream stream, GC_HONGBAO_LIST instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_HONGBAO_LIST DeserializeLength(Stream stream, int length, GC_HONGBAO_LIST instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_HONGBAO_LIST Read(Stream stream, long limit, GC_HONGBAO_LIST instance)
		{
			// Only the list needs guarding; channel is a value type and has no null state.
			if (instance.hongBao == null)
				instance.hongBao = new List<_HONGBAO>();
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
						// If field 1 appears twice, the later value wins.
						instance.channel = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						// Key byte 18 (field 2, length-delimited) has already been consumed, so
						// the stream is positioned at this entry's length prefix.
						instance.hongBao.Add(_HONGBAO.DeserializeLengthDelimited(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_HONGBAO_LIST instance)
		{
			// Key 8 marks field 1 as a varint. The has_ check, not the value, decides whether
			// channel is written, so an unset channel and a channel of 0 encode differently.
			if (instance.has_channel)
			{
				stream.WriteByte(8);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.channel);
			}
			if (instance.hongBao != null)
			{
				foreach (_HONGBAO v in instance.hongBao)
				{
					// 18 is field 2 with wire type 2 (length-delimited). It is written once per
					// entry, so entries keep their list order on the wire.
					stream.WriteByte(18);
					_HONGBAO.SerializeLengthDelimited(stream, v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_HONGBAO_LIST instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_HONGBAO_LIST instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_channel { get { return m_isHave_channel; } }
		/// <summary>
		/// The setter is the only way to mark channel present, and has_channel has no setter, so
		/// the flag cannot be cleared on an instance.
		/// </summary>
		public int channel { get { return m_channel; } set { m_channel = value; m_isHave_channel = true; } }
		public List<_HONGBAO> hongBao { get { return m_hongBao; } set { m_hongBao = value; } }
	}
}
