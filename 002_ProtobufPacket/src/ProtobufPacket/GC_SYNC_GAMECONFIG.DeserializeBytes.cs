/*
 * Wraps a byte array in a memory stream and passes it to the stream-based Deserialize overload,
 * filling either a new object or one the caller supplies.
 */
namespace ProtobufPacket
{
    using System;
    using System.IO;

    [Serializable]
    public partial class GC_SYNC_GAMECONFIG 
    {
        //  deserialize buffers to GC_SYNC_GAMECONFIG object
        public static GC_SYNC_GAMECONFIG Deserialize(byte[] buffer)
        {
            GC_SYNC_GAMECONFIG _struct = new GC_SYNC_GAMECONFIG();
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                GC_SYNC_GAMECONFIG.Deserialize(ms, _struct);
            }
            return _struct;
        }

        /// <summary>
        /// Fills and returns the caller's own instance instead of allocating one, so existing
        /// objects can be reused.
        /// </summary>
        public static GC_SYNC_GAMECONFIG Deserialize(byte[] buffer, GC_SYNC_GAMECONFIG instance)
        {
            using (MemoryStream ms = new MemoryStream(buffer))
            {
                GC_SYNC_GAMECONFIG.Deserialize(ms, instance);
            }
            return instance;
        }
    }
}
