using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_RET_SHOWRECHARGE_Handler.ReceivePacket: the answer to
	/// CG_REQ_SHOWRECHARGE. No fields: the ignore list comes with the login.
	/// Its id is chosen here; no protocol definition for it was shipped.
	/// </summary>
	[Serializable]
	public class GC_RET_SHOWRECHARGE
	{
		public static GC_RET_SHOWRECHARGE Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_RET_SHOWRECHARGE());
		}

		public static GC_RET_SHOWRECHARGE DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_RET_SHOWRECHARGE());
		}

		public static GC_RET_SHOWRECHARGE DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_RET_SHOWRECHARGE());
		}

		public static GC_RET_SHOWRECHARGE Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_RET_SHOWRECHARGE());
		}

		public static GC_RET_SHOWRECHARGE Deserialize(byte[] buffer, GC_RET_SHOWRECHARGE instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_RET_SHOWRECHARGE Deserialize(Stream stream, GC_RET_SHOWRECHARGE instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_RET_SHOWRECHARGE DeserializeLengthDelimited(Stream stream, GC_RET_SHOWRECHARGE instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_RET_SHOWRECHARGE DeserializeLength(Stream stream, int length, GC_RET_SHOWRECHARGE instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_RET_SHOWRECHARGE Read(Stream stream, long limit, GC_RET_SHOWRECHARGE instance)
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
				}
				ProtocolParser.SkipKey(stream, key);
			}
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_RET_SHOWRECHARGE instance)
		{
		}

		public static byte[] SerializeToBytes(GC_RET_SHOWRECHARGE instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_RET_SHOWRECHARGE instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}
	}
}
