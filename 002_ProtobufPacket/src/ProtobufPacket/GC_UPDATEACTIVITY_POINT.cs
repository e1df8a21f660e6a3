/*
 * Converts a protobuf message with two optional integers and a repeated integer list between
 * object form and wire bytes. Deserialize overloads choose a limit and a target instance and then
 * call Read. Read makes sure the list exists and dispatches on field number, skipping unknown
 * fields. Serialize emits the set scalars first and then one key/value pair per list element.
 * Reading into a supplied instance merges: scalars not present in the bytes keep their values, and
 * list entries accumulate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Server message, dispatched to GC_UPDATEACTIVITY_POINT_Handler.ReceivePacket.
	/// </summary>
	[Serializable]
	public class GC_UPDATEACTIVITY_POINT
	{
		/// <summary>
		/// Presence flags for the two scalar fields; the list has none, so its presence is simply
		/// whether it holds entries.
		/// </summary>
		private bool m_isHave_activenessValue;
		private int m_activenessValue;
		private bool m_isHave_activenessBounsFlag;
		private int m_activenessBounsFlag;
		/// <summary>
		/// Initialized so a new instance never starts with a null list; the addTimes setter can
		/// still replace it with null.
		/// </summary>
		private List<int> m_addTimes = new List<int>();

		public static GC_UPDATEACTIVITY_POINT Deserialize(Stream stream)
		{
			return Read(stream, -1, new GC_UPDATEACTIVITY_POINT());
		}

		public static GC_UPDATEACTIVITY_POINT DeserializeLengthDelimited(Stream stream)
		{
			return DeserializeLengthDelimited(stream, new GC_UPDATEACTIVITY_POINT());
		}

		public static GC_UPDATEACTIVITY_POINT DeserializeLength(Stream stream, int length)
		{
			return Read(stream, stream.Position + length, new GC_UPDATEACTIVITY_POINT());
		}

		public static GC_UPDATEACTIVITY_POINT Deserialize(byte[] buffer)
		{
			return Deserialize(buffer, new GC_UPDATEACTIVITY_POINT());
		}

		public static GC_UPDATEACTIVITY_POINT Deserialize(byte[] buffer, GC_UPDATEACTIVITY_POINT instance)
		{
			using (var ms = new MemoryStream(buffer))
				return Read(ms, -1, instance);
		}

		public static GC_UPDATEACTIVITY_POINT Deserialize(Stream stream, GC_UPDATEACTIVITY_POINT instance)
		{
			return Read(stream, -1, instance);
		}

		public static GC_UPDATEACTIVITY_POINT DeserializeLengthDelimited(Stream stream, GC_UPDATEACTIVITY_POINT instance)
		{
			long length = ProtocolParser.ReadUInt32(stream);
			return Read(stream, stream.Position + length, instance);
		}

		public static GC_UPDATEACTIVITY_POINT DeserializeLength(Stream stream, int length, GC_UPDATEACTIVITY_POINT instance)
		{
			return Read(stream, stream.Position + length, instance);
		}

		/// <summary>
		/// Reads to the end of the stream when limit is negative, else exactly up to limit. Unknown
		/// fields are skipped; repeated fields append.
		/// </summary>
		private static GC_UPDATEACTIVITY_POINT Read(Stream stream, long limit, GC_UPDATEACTIVITY_POINT instance)
		{
			// Needed because the setter accepts null and case 3 calls Add on the list.
			if (instance.addTimes == null)
				instance.addTimes = new List<int>();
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
						instance.activenessValue = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 2:
						instance.activenessBounsFlag = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 3:
						// Each field-3 occurrence appends one element, so data for an instance
						// that already holds entries adds to them rather than replacing them.
						instance.addTimes.Add((int)ProtocolParser.ReadUInt64(stream));
						continue;
				}
				ProtocolParser.SkipKey(stream, key);
			}
			// With a limit, the loop can exit only at or past it; landing past it means a value
			// crossed the boundary.
			if (limit >= 0 && stream.Position != limit)
				throw new InvalidOperationException("Read past max limit");
			return instance;
		}

		public static void Serialize(Stream stream, GC_UPDATEACTIVITY_POINT instance)
		{
			if (instance.has_activenessValue)
			{
				stream.WriteByte(8);
				// A negative activenessValue is cast to ulong, for example -1 to 2^64-1, and takes
				// ten varint bytes; Read's int cast restores it.
				ProtocolParser.WriteUInt64(stream, (ulong)instance.activenessValue);
			}
			if (instance.has_activenessBounsFlag)
			{
				stream.WriteByte(16);
				ProtocolParser.WriteUInt64(stream, (ulong)instance.activenessBounsFlag);
			}
			// A null list is silently skipped, and an empty list writes nothing. Either way the
			// result reads back as an empty list.
			if (instance.addTimes != null)
			{
				foreach (int v in instance.addTimes)
				{
					// Every element carries its own key 24, (field 3 << 3) | varint; addTimes [1,
					// 2] serializes to 18 01 18 02.
					stream.WriteByte(24);
					ProtocolParser.WriteUInt64(stream, (ulong)v);
				}
			}
		}

		public static byte[] SerializeToBytes(GC_UPDATEACTIVITY_POINT instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}

		public static void SerializeLengthDelimited(Stream stream, GC_UPDATEACTIVITY_POINT instance)
		{
			byte[] buffer = SerializeToBytes(instance);
			ProtocolParser.WriteUInt32(stream, (uint)buffer.Length);
			stream.Write(buffer, 0, buffer.Length);
		}

		public bool has_activenessValue { get { return m_isHave_activenessValue; } }
		public int activenessValue { get { return m_activenessValue; } set { m_activenessValue = value; m_isHave_activenessValue = true; } }
		public bool has_activenessBounsFlag { get { return m_isHave_activenessBounsFlag; } }
		public int activenessBounsFlag { get { return m_activenessBounsFlag; } set { m_activenessBounsFlag = value; m_isHave_activenessBounsFlag = true; } }
		/// <summary>
		/// The setter replaces the list reference outright, and the new reference is the one later
		/// reads append to.
		/// </summary>
		public List<int> addTimes { get { return m_addTimes; } set { m_addTimes = value; } }
	}
}
