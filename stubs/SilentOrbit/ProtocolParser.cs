// Stands in for the SilentOrbit ProtocolBuffers runtime: reads and writes the protobuf wire format.
using System.IO;
using System.Text;

namespace SilentOrbit.ProtocolBuffers
{
	public static class ProtocolParser
	{
		// A key whose first byte has been read already (the generated code switches on that byte).
		public static Key ReadKey(byte firstByte, Stream stream)
		{
			ulong value = firstByte;
			if (firstByte >= 0x80)
				value = (firstByte & 0x7Fu) | (ReadUInt64(stream) << 7);
			return new Key((uint)(value >> 3), (Wire)(value & 7));
		}

		// Skips the value of an unknown field; a group is skipped up to its matching end key.
		public static void SkipKey(Stream stream, Key key)
		{
			switch (key.WireType)
			{
				case Wire.Varint:
					ReadUInt64(stream);
					return;
				case Wire.Fixed64:
					Skip(stream, 8);
					return;
				case Wire.LengthDelimited:
					Skip(stream, ReadUInt32(stream));
					return;
				case Wire.Fixed32:
					Skip(stream, 4);
					return;
				case Wire.Start:
					while (true)
					{
						Key inner = ReadKey(ReadByteOrThrow(stream), stream);
						if (inner.WireType == Wire.End)
						{
							if (inner.Field != key.Field)
								throw new InvalidDataException("Group " + key.Field + " closed by end of group " + inner.Field);
							return;
						}
						SkipKey(stream, inner);
					}
				default:
					throw new InvalidDataException("Unexpected wire type " + (int)key.WireType + " of field " + key.Field);
			}
		}

		public static ulong ReadUInt64(Stream stream)
		{
			ulong value = 0;
			for (int shift = 0; shift < 64; shift += 7)
			{
				byte b = ReadByteOrThrow(stream);
				value |= (ulong)(b & 0x7F) << shift;
				if (b < 0x80)
					return value;
			}
			throw new InvalidDataException("Varint longer than 10 bytes");
		}

		// A 32-bit value may arrive as a 64-bit varint (a negative int32 does); the low 32 bits count.
		public static uint ReadUInt32(Stream stream)
		{
			return (uint)ReadUInt64(stream);
		}

		public static bool ReadBool(Stream stream)
		{
			return ReadUInt64(stream) != 0;
		}

		public static byte[] ReadBytes(Stream stream)
		{
			uint length = ReadUInt32(stream);
			byte[] buffer = new byte[length];
			int read = 0;
			while (read < buffer.Length)
			{
				int n = stream.Read(buffer, read, buffer.Length - read);
				if (n <= 0)
					throw new EndOfStreamException("Length-delimited field ends " + (buffer.Length - read) + " bytes early");
				read += n;
			}
			return buffer;
		}

		public static string ReadString(Stream stream)
		{
			return Encoding.UTF8.GetString(ReadBytes(stream));
		}

		public static void WriteUInt64(Stream stream, ulong value)
		{
			while (value >= 0x80)
			{
				stream.WriteByte((byte)(value | 0x80));
				value >>= 7;
			}
			stream.WriteByte((byte)value);
		}

		public static void WriteUInt32(Stream stream, uint value)
		{
			WriteUInt64(stream, value);
		}

		public static void WriteBool(Stream stream, bool value)
		{
			stream.WriteByte(value ? (byte)1 : (byte)0);
		}

		public static void WriteBytes(Stream stream, byte[] value)
		{
			WriteUInt32(stream, (uint)value.Length);
			stream.Write(value, 0, value.Length);
		}

		static byte ReadByteOrThrow(Stream stream)
		{
			int b = stream.ReadByte();
			if (b < 0)
				throw new EndOfStreamException("Message ends inside a field");
			return (byte)b;
		}

		static void Skip(Stream stream, long count)
		{
			byte[] buffer = new byte[4096];
			while (count > 0)
			{
				int n = stream.Read(buffer, 0, (int)System.Math.Min(count, buffer.Length));
				if (n <= 0)
					throw new EndOfStreamException("Skipped field ends " + count + " bytes early");
				count -= n;
			}
		}
	}
}
