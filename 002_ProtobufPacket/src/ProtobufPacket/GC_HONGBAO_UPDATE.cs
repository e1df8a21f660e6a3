/*
 * Encodes and decodes a message that carries at most one _HONGBAO entry as field 1, nested as a
 * length-delimited sub-message. Read goes through the hongBao setter, so has_hongBao turns true
 * when field 1 is read. If the field repeats, the last entry replaces earlier ones instead of
 * merging with them. Serialize decides by the reference, not by has_hongBao, and writes nothing
 * when hongBao is null.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_HONGBAO_UPDATE_Handler.ReceivePacket. Fields as used by
	/// HongBaoData. Its id and fields are chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_HONGBAO_UPDATE
	{
		/// <summary>
		/// The flag is set by the hongBao setter even when null is assigned, so has_hongBao can be
		/// true while hongBao is null and nothing gets written.
		/// </summary>
		private bool m_isHave_hongBao;
		private _HONGBAO m_hongBao;

		public static GC_HONGBAO_UPDATE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_HONGBAO_UPDATE());
		}

		public static GC_HONGBAO_UPDATE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_HONGBAO_UPDATE());
		}

		public static GC_HONGBAO_UPDATE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_HONGBAO_UPDATE());
		}

		public static GC_HONGBAO_UPDATE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_HONGBAO_UPDATE());
		}

		/// <summary>
		/// Reading into an existing instance leaves its current hongBao in place unless the input
		/// holds field 1.
		/// </summary>
		public static GC_HONGBAO_UPDATE Deserialize(byte[] buffer, GC_HONGBAO_UPDATE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_HONGBAO_UPDATE Deserialize(Stream stream, GC_HONGBAO_UPDATE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_HONGBAO_UPDATE DeserializeLengthDelimited(Stream stream, GC_HONGBAO_UPDATE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_HONGBAO_UPDATE DeserializeLength(Stream stream, int length, GC_HONGBAO_UPDATE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_HONGBAO_UPDATE Read(Stream stream, long limit, GC_HONGBAO_UPDATE instance)
		{
			// There is no collection to prepare here, so a stream with no field 1 leaves hongBao
			// null and has_hongBao false on a new instance.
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
						// Key byte 10 is field 1 with wire type 2, so the stream now points at the
						// nested entry's length prefix.
						instance.hongBao = _HONGBAO.DeserializeLengthDelimited(stream);
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_HONGBAO_UPDATE instance)
		{
			if (instance.hongBao != null)
			{
				// Key byte 10 is (1 << 3) | 2, which marks field 1 as length-delimited.
				stream.WriteByte(10);
				_HONGBAO.SerializeLengthDelimited(stream, instance.hongBao);
			}
		}

		public static byte[] SerializeToBytes(GC_HONGBAO_UPDATE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_HONGBAO_UPDATE instance)
		{
			// The body is buffered first so that the prefix can hold its exact length.
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_hongBao { get { return m_isHave_hongBao; } }
		public _HONGBAO hongBao { get { return m_hongBao; } set { m_hongBao = value; m_isHave_hongBao = true; } }
	}
}
