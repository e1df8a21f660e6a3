/*
 * Holds three optional integers, infotype, queueindex and queuesize, and moves them to and from
 * protobuf bytes. INFOTYPE lists values for infotype, but the field is a plain int and nothing
 * checks it against the enum. Setters raise a has_ flag so callers can tell which fields arrived.
 * The short reader overloads create an instance and delegate to three core readers with the same
 * field switch, which stop at the end of the stream, at a varint length prefix, or after a given
 * count. Serialize always writes all three fields in field order.
 */
using System;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket {
	[global::System.Serializable]
	public class GC_CHANGE_TO_BIGWORLD_QUEUE_INFO {
		public GC_CHANGE_TO_BIGWORLD_QUEUE_INFO() {
		}
		/// <summary>
		/// Values for infotype. They need an (int) cast when assigned, because the property takes
		/// int.
		/// </summary>
		public enum INFOTYPE{
			BEGIN    = 0,
			UPDATE   = 1,
		}
		
		/// <summary>
		/// Each field pairs a value with a presence flag. The flag stays false until the setter
		/// runs, either from caller code or from a matching key during a read.
		/// </summary>
		private bool m_isHave_infotype;
		private int m_infotype;
		public bool has_infotype{ get{ return m_isHave_infotype; } }
		public int infotype {
			get {
				return m_infotype;
			}
			set{
				m_infotype = value;
				m_isHave_infotype = true;
			}
		}

		private bool m_isHave_queueindex;
		private int m_queueindex;
		public bool has_queueindex{ get{ return m_isHave_queueindex; } }
		public int queueindex {
			get {
				return m_queueindex;
			}
			set{
				m_queueindex = value;
				m_isHave_queueindex = true;
			}
		}

		private bool m_isHave_queuesize;
		private int m_queuesize;
		public bool has_queuesize{ get{ return m_isHave_queuesize; } }
		public int queuesize {
			get {
				return m_queuesize;
			}
			set{
				m_queuesize = value;
				m_isHave_queuesize = true;
			}
		}


		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO Deserialize(Stream stream){
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance = new GC_CHANGE_TO_BIGWORLD_QUEUE_INFO();
			Deserialize(stream, instance);
			return instance;
		}
		
		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO DeserializeLengthDelimited(Stream stream){
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance = new GC_CHANGE_TO_BIGWORLD_QUEUE_INFO();
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO.DeserializeLengthDelimited(stream, instance);
			return instance;
		}
		
		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO DeserializeLength(Stream stream, int length){
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance = new GC_CHANGE_TO_BIGWORLD_QUEUE_INFO();
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO.DeserializeLength(stream, length, instance);
			return instance;
		}
		
		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO Deserialize(byte[] buffer){
			GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance = new GC_CHANGE_TO_BIGWORLD_QUEUE_INFO();
			using (var ms = new MemoryStream(buffer))
				GC_CHANGE_TO_BIGWORLD_QUEUE_INFO.Deserialize(ms, instance);
			return instance;
		}
		
		/// <summary>
		/// Fills the instance passed in rather than a new one, so fields absent from the buffer
		/// keep whatever the instance already held.
		/// </summary>
		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO Deserialize(byte[] buffer, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance){
			using (var ms = new MemoryStream(buffer))
				GC_CHANGE_TO_BIGWORLD_QUEUE_INFO.Deserialize(ms, instance);
			return instance;
		}

		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO Deserialize(Stream stream, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance) {
			while (true)
			{
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					break;
				
				switch (keyByte)
				{
					// Keys 8, 16 and 24 are fields 1, 2 and 3 with varint wire type. Any other key
					// byte falls to the default branch and is decoded as a full key.
					case 8:
						instance.infotype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.queueindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.queuesize = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								// Field number 0 is never valid in protobuf, so it is treated as
								// corrupt input. Unknown nonzero fields are skipped, so messages
								// carrying extra fields still parse.
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO DeserializeLengthDelimited(Stream stream, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance) {
			// Reads the body length as a varint, then adds the position after it to get an
			// absolute end. The stream must report Position.
			long limit = ProtocolParser.ReadUInt32(stream);
			limit += stream.Position;
			while (true)
			{
				// A field that crosses the end means the length prefix and the body disagree, and
				// this is reported as InvalidOperationException.
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.infotype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.queueindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.queuesize = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}
		
		public static GC_CHANGE_TO_BIGWORLD_QUEUE_INFO DeserializeLength(Stream stream, int length, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance) {
			long limit = stream.Position + length;
			while (true)
			{
				if (stream.Position >= limit)
					if (stream.Position == limit)
						break;
					else
						throw new System.InvalidOperationException("Read past max limit");
				
				int keyByte = stream.ReadByte();
				if (keyByte == -1)
					throw new System.IO.EndOfStreamException();
				
				switch (keyByte)
				{
					case 8:
						instance.infotype = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 16:
						instance.queueindex = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					case 24:
						instance.queuesize = (int)ProtocolParser.ReadUInt64(stream);
						continue;
					default:
						Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
						switch (key.Field)
						{
							default:
								if(key.Field == 0)
									throw new Exception("Invalid field id: 0, something went wrong in the stream");
								ProtocolParser.SkipKey(stream, key);
								continue;
						}
				}
			}
			
			return instance;
		}

		
		/// <summary>
		/// For example, INFOTYPE.UPDATE with queueindex 3 and queuesize 10 serializes to 08 01 10
		/// 03 18 0A. Unset fields are still written, with value 0.
		/// </summary>
		public static void Serialize(Stream stream, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance) {
			stream.WriteByte(8);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.infotype);
			stream.WriteByte(16);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.queueindex);
			stream.WriteByte(24);
			ProtocolParser.WriteUInt64(stream, (ulong)instance.queuesize);
		}
		
		public static byte[] SerializeToBytes(GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance)
		{
			using (var ms = new MemoryStream())
			{
				Serialize(ms, instance);
				return ms.ToArray();
			}
		}
		
		public static void SerializeLengthDelimited(Stream stream, GC_CHANGE_TO_BIGWORLD_QUEUE_INFO instance)
		{
			byte[] protobuf = GC_CHANGE_TO_BIGWORLD_QUEUE_INFO.SerializeToBytes(instance);
			// The prefix is the body's byte count, so the example above is preceded by 06.
			ProtocolParser.WriteUInt32(stream, (uint)protobuf.Length);
			stream.Write(protobuf, 0, protobuf.Length);
		}
	}
	
}
