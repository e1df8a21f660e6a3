/*
 * Holds one message's worth of optional values and converts it to and from the protocol buffers
 * wire format with SilentOrbit's ProtocolParser. Each value sits in a private field paired with a
 * presence flag that its property setter raises. Serialize reads most of those flags to decide
 * which tagged values to emit, in ascending field-number order. The three Deserialize families
 * read tags until end of stream, until a varint length prefix is used up, or until a caller-given
 * length is used up, and fill an instance through the same setters. The byte-array and
 * new-instance overloads only wrap a MemoryStream or a fresh object and delegate.
 */
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using System.IO;
namespace ProtobufPacket {
/// <summary>
/// Serializable only affects .NET runtime serialization; the protobuf methods below neither need
/// nor read it.
/// </summary>
[global::System.Serializable]
public class GC_BROADCAST_ATTR {

    
    /// <summary>
    /// Each value is stored as a pair: an m_isHave_ flag and the value field. The flag starts false
    /// and is raised only by the matching property setter, so a value set to its default (0, false,
    /// null) still counts as present and is written by Serialize when the flag is checked.
    /// </summary>
    private bool m_isHave_ObjId = false;
    private int m_ObjId;
    private bool m_isHave_CurProfession = false;
    private int m_CurProfession;
    private bool m_isHave_Name = false;
    private string m_Name;
    private bool m_isHave_CurForce = false;
    private int m_CurForce;
    private bool m_isHave_MoveSpeed = false;
    /// <summary>
    /// Field 5 is the one fixed32 value here (key byte 45 = 5 &lt;&lt; 3 | 5). It is read and
    /// written as four raw bytes through BinaryReader and BinaryWriter rather than as a varint.
    /// </summary>
    private float m_MoveSpeed;
    private bool m_isHave_bDie = false;
    private int m_bDie;
    private bool m_isHave_StealthLev = false;
    private int m_StealthLev;
    private bool m_isHave_BodyVisualId = false;
    private int m_BodyVisualId;
    private bool m_isHave_WeaponVisualId = false;
    private int m_WeaponVisualId;
    private bool m_isHave_TalismanVisualId = false;
    private int m_TalismanVisualId;
    private bool m_isHave_FaceVisualId = false;
    private int m_FaceVisualId;
    private bool m_isHave_IsInCombat = false;
    /// <summary>
    /// Bool values travel as varints through ProtocolParser.ReadBool and WriteBool, unlike
    /// MoveSpeed's fixed-width encoding.
    /// </summary>
    private bool m_IsInCombat;
    private bool m_isHave_SexType = false;
    private int m_SexType;
    private bool m_isHave_bindparent = false;
    private int m_bindparent;
    /// <summary>
    /// Both repeated lists start as empty, non-null lists, so a fresh instance can take Add calls
    /// at once. Their presence flags are declared after the list, but only the property setter
    /// raises them; adding elements through the getter leaves the flag false.
    /// </summary>
    private List<int> m_bindchildren = new List<int>{};
    private bool m_isHave_bindchildren = false;
    private bool m_isHave_PkState = false;
    private int m_PkState;
    private bool m_isHave_PKValue = false;
    private int m_PKValue;
    private bool m_isHave_GuildGuid = false;
    /// <summary>
    /// The ulong values (GuildGuid, FamilyGuid, DigUpTheHatchetGuildGuid, SwordTeamGuid) pass to
    /// and from the varint calls with no cast, so the full 64-bit range round-trips. The int values
    /// are cast through ulong.
    /// </summary>
    private ulong m_GuildGuid;
    private bool m_isHave_FamilyGuid = false;
    private ulong m_FamilyGuid;
    private bool m_isHave_TransforId = false;
    private int m_TransforId;
    private bool m_isHave_Level = false;
    private int m_Level;
    private bool m_isHave_TeamId = false;
    private int m_TeamId;
    private bool m_isHave_TeamLeader = false;
    private int m_TeamLeader;
    private List<int> m_FollowMem = new List<int>{};
    private bool m_isHave_FollowMem = false;
    private bool m_isHave_VipLevel = false;
    private int m_VipLevel;
    private bool m_isHave_VipCostLevel = false;
    private int m_VipCostLevel;
    private bool m_isHave_WeaponRefineVisual = false;
    private int m_WeaponRefineVisual;
    private bool m_isHave_ShowCombat = false;
    private int m_ShowCombat;
    private bool m_isHave_HairVisualId = false;
    private int m_HairVisualId;
    private bool m_isHave_Refine10Times = false;
    private int m_Refine10Times;
    private bool m_isHave_CombatEffectId = false;
    private int m_CombatEffectId;
    private bool m_isHave_DigUpTheHatchetGuildGuid = false;
    private ulong m_DigUpTheHatchetGuildGuid;
    private bool m_isHave_IsTeamLeader = false;
    private bool m_IsTeamLeader;
    private bool m_isHave_SwordTeamGuid = false;
    private ulong m_SwordTeamGuid;
    private bool m_isHave_WeaponPolishVisual = false;
    private int m_WeaponPolishVisual;
    private bool m_isHave_BodyColorEffectVisual = false;
    private int m_BodyColorEffectVisual;
    private bool m_isHave_TransStoneVisual = false;
    private int m_TransStoneVisual;
    private bool m_isHave_TransStoneId = false;
    private int m_TransStoneId;
    private bool m_isHave_DataId = false;
    private int m_DataId;
    private bool m_isHave_guildStuffFightStuffHigh = false;
    private int m_guildStuffFightStuffHigh;
    private bool m_isHave_guildStuffFightStuffMid = false;
    private int m_guildStuffFightStuffMid;
    private bool m_isHave_guildStuffFightStuffLow = false;
    private int m_guildStuffFightStuffLow;
    /// <summary>
    /// A new instance has every presence flag false, every scalar at its default and both lists
    /// empty; the Deserialize overloads fill it through the property setters.
    /// </summary>
    public GC_BROADCAST_ATTR(){
    }
    
    /// <summary>
    /// Reads from the stream's current position until ReadByte reports end of stream, so the
    /// message must be the last thing in the stream. Use a length-delimited variant when more data
    /// follows.
    /// </summary>
    public static GC_BROADCAST_ATTR Deserialize(global::System.IO.Stream stream){
        GC_BROADCAST_ATTR instance = new GC_BROADCAST_ATTR();
        Deserialize(stream, instance);
        return instance;
    }
    
    /// <summary>
    /// Expects a varint byte count before the message body, as written by SerializeLengthDelimited,
    /// and stops exactly at the end of that many bytes.
    /// </summary>
    public static GC_BROADCAST_ATTR DeserializeLengthDelimited(global::System.IO.Stream stream){
        GC_BROADCAST_ATTR instance = new GC_BROADCAST_ATTR();
        GC_BROADCAST_ATTR.DeserializeLengthDelimited(stream, instance);
        return instance;
    }
    
    /// <summary>
    /// The caller supplies the body length, so no prefix is read; the stream's Position must be
    /// readable because the stop point is computed from it.
    /// </summary>
    public static GC_BROADCAST_ATTR DeserializeLength(global::System.IO.Stream stream, int length){
        GC_BROADCAST_ATTR instance = new GC_BROADCAST_ATTR();
        GC_BROADCAST_ATTR.DeserializeLength(stream, length, instance);
        return instance;
    }
    
    /// <summary>
    /// The MemoryStream covers the whole buffer and is disposed once parsing ends. Every byte of
    /// the array is treated as message body, so the buffer must hold exactly one message with no
    /// trailing data.
    /// </summary>
    public static GC_BROADCAST_ATTR Deserialize(byte[] buffer){
        GC_BROADCAST_ATTR instance = new GC_BROADCAST_ATTR();
        using (var ms = new global::System.IO.MemoryStream(buffer))
            Deserialize(ms, instance);
        return instance;
    }
    
    /// <summary>
    /// Merges into the given instance instead of a new one. Scalars already set are overwritten
    /// when the buffer carries them, and repeated values are appended to the existing lists, so
    /// reusing an instance keeps earlier list elements.
    /// </summary>
    public static GC_BROADCAST_ATTR Deserialize(byte[] buffer, GC_BROADCAST_ATTR instance){
        using (var ms = new global::System.IO.MemoryStream(buffer)) {
            Deserialize(ms, instance);
        }
        return instance;
    }
    
    /// <summary>
    /// Parses tagged values into instance until end of stream. A known key applies the matching
    /// setter and continues the loop; an unknown field is skipped and parsing goes on; field number
    /// 0 throws. Repeated keys for scalar fields keep the last value read, and each repeated key
    /// for a list field appends one element.
    /// </summary>
    public static GC_BROADCAST_ATTR Deserialize(global::System.IO.Stream stream, GC_BROADCAST_ATTR instance){
        // The BinaryReader shares the stream, so its ReadSingle consumes the four bytes at the
        // current position, between ProtocolParser reads, without a separate cursor.
        BinaryReader br = new BinaryReader(stream);
        // The lists are null here only if a caller assigned null. Replacing them through the
        // setter also raises has_bindchildren and has_FollowMem, so the Add calls below always
        // have a target.
        if(instance.bindchildren == null)
            instance.bindchildren = new List<int>();
        if(instance.FollowMem == null)
            instance.FollowMem = new List<int>();
        while (true)
        {
            // A return of -1 is the only normal way out of this loop. A stream that ends in the
            // middle of a value fails inside the ProtocolParser call instead.
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                break;
            
            // Fields 1 to 15 have keys below 128, so their whole key fits in the one byte just
            // read and is matched directly. Key = field << 3 | wire type; for example, 104 = 13 <<
            // 3 | 0 is field 13 (SexType) as a varint.
            switch (keyByte)
            {
                // The varint is read as ulong and cast to int, keeping the low 32 bits. A negative
                // ObjId written as a sign-extended ten-byte varint, such as -1 becoming
                // 0xFFFFFFFFFFFFFFFF, comes back as -1 after the cast.
                case 8:
                    instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.CurProfession = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 26:
                    // Byte 26 is field 3 with wire type 2 (3 << 3 | 2), a length-prefixed payload.
                    // ReadString consumes the length and then that many bytes as the string.
                    instance.Name = ProtocolParser.ReadString(stream);
                    continue;
                case 32:
                    instance.CurForce = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                // 45 = 5 << 3 | 5 marks a fixed32 payload, so exactly four little-endian bytes
                // follow and ReadSingle converts them to a float. Field 5 sent with any other wire
                // type produces a different key byte and reaches the default branch instead.
                case 45:
                    instance.MoveSpeed = br.ReadSingle();
                    continue;
                case 48:
                    instance.bDie = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.StealthLev = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 64:
                    instance.BodyVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 72:
                    instance.WeaponVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.TalismanVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.FaceVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.IsInCombat = ProtocolParser.ReadBool(stream);
                    continue;
                case 104:
                    instance.SexType = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.bindparent = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                // Each 120 key (field 15, varint) adds a single element, so a list of three values
                // arrives as three separate key/value pairs. Packed encoding (wire type 2, key
                // byte 122) is not matched here and is skipped as unknown.
                case 120:
                    instance.bindchildren.Add((int)ProtocolParser.ReadUInt64(stream));
                    continue;
                    
                // Any other first byte ends up here: keys with the high bit set (fields 16 and up
                // need at least two key bytes), a single-byte key for fields 1 to 15 with an
                // unexpected wire type, or fields this class does not define.
                default:
                    // ReadKey starts from the byte already consumed and reads continuation bytes
                    // as needed. Bytes 128, 1 give (128 & 127) + 1 * 128 = 128, which is field 128
                    // >> 3 = 16 with wire type 128 & 7 = 0 (varint).
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field){
                        // A first byte between 0 and 7 decodes to field 0, which the protobuf
                        // format never uses, so reaching it means the reader is out of step with
                        // the data; parsing stops with an exception.
                        case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        // The inner cases are field numbers, not raw key bytes, so this 16 is
                        // PkState (field 16). The outer case 16 above is the key byte for field 2,
                        // CurProfession.
                        case 16:
                            // Every field from 16 on is expected as a varint. The continue below
                            // resumes the while loop directly, skipping the trailing break
                            // statements.
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PkState = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 17:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PKValue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 18:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.GuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 19:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.FamilyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 20:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransforId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 21:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 22:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 23:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamLeader = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 24:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            // Field 24 is the second repeated list, and it arrives as key bytes
                            // 192, 1. As with bindchildren, each occurrence appends one element
                            // and never replaces the list.
                            instance.FollowMem.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                        case 25:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 26:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipCostLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 27:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 28:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.ShowCombat = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 29:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.HairVisualId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 30:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Refine10Times = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 31:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.CombatEffectId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 32:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            // Field 32 is the first one whose key needs a second byte of 2: 32 <<
                            // 3 = 256 encodes as 128, 2.
                            instance.DigUpTheHatchetGuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 33:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            // IsTeamLeader (field 33) is decoded as a bool varint, while the
                            // similar-looking TeamLeader (field 23) is an int.
                            instance.IsTeamLeader = ProtocolParser.ReadBool(stream);
                        continue;
                        case 34:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.SwordTeamGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 35:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 36:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.BodyColorEffectVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 37:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 38:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 39:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.DataId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 40:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 41:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 42:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        // Unknown field numbers, including fields 1 to 15 met with an unexpected
                        // wire type, are skipped using their wire type. For example, byte 40
                        // decodes to field 5 as a varint and its payload is discarded, leaving
                        // MoveSpeed untouched.
                        default:
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    
                    // Reached after a skip or an inner break; it only leaves the outer switch, and
                    // the while loop goes on to the next key.
                    break;
            }
        }
        
        // The instance passed in is returned as given, so callers may chain calls or ignore the
        // return value.
        return instance;
    }
    
    /// <summary>
    /// Same per-key handling as the unbounded Deserialize, but bounded by a varint byte count read
    /// first. The stream must report Position, since the stop point is an absolute position.
    /// </summary>
    public static GC_BROADCAST_ATTR DeserializeLengthDelimited(global::System.IO.Stream stream, GC_BROADCAST_ATTR instance){
        BinaryReader br = new BinaryReader(stream);
        if(instance.bindchildren == null)
            instance.bindchildren = new List<int>();
        if(instance.FollowMem == null)
            instance.FollowMem = new List<int>();
        // The prefix is read as a varint, and limit becomes the absolute end: if the prefix byte
        // 12 is read from position 0, Position is 1 and limit is 13.
        long limit = ProtocolParser.ReadUInt32(stream);
        limit += stream.Position;
        while(true){
            // Loop exit happens only on an exact match with limit. If a value's payload runs past
            // limit, for example a string whose length reaches beyond it, Position ends beyond
            // limit and this check throws.
            if(stream.Position >= limit)
                if(stream.Position == limit)
                    break;
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            
            int keyByte = stream.ReadByte();
            // Unlike the unbounded form, running out of data before limit is an error, because the
            // prefix promised more bytes.
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            
            switch (keyByte)
            {
                case 8:
                    instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.CurProfession = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 26:
                    instance.Name = ProtocolParser.ReadString(stream);
                    continue;
                case 32:
                    instance.CurForce = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 45:
                    // ReadSingle advances Position by four, which the limit check on the next pass
                    // takes into account.
                    instance.MoveSpeed = br.ReadSingle();
                    continue;
                case 48:
                    instance.bDie = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.StealthLev = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 64:
                    instance.BodyVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 72:
                    instance.WeaponVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.TalismanVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.FaceVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.IsInCombat = ProtocolParser.ReadBool(stream);
                    continue;
                case 104:
                    instance.SexType = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.bindparent = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 120:
                    instance.bindchildren.Add((int)ProtocolParser.ReadUInt64(stream));
                    continue;
                    
                default:
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field){
                        case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        case 16:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PkState = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 17:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PKValue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 18:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.GuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 19:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.FamilyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 20:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransforId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 21:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 22:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 23:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamLeader = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 24:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.FollowMem.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                        case 25:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 26:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipCostLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 27:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 28:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.ShowCombat = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 29:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.HairVisualId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 30:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Refine10Times = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 31:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.CombatEffectId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 32:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.DigUpTheHatchetGuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 33:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.IsTeamLeader = ProtocolParser.ReadBool(stream);
                        continue;
                        case 34:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.SwordTeamGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 35:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 36:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.BodyColorEffectVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 37:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 38:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 39:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.DataId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 40:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 41:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 42:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        default:
                            // SkipKey moves Position past the unknown payload, so the limit check
                            // still sees the true end of the consumed bytes.
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    
                    break;
            }
        }
        
        return instance;
    }
    
    /// <summary>
    /// Same as the length-delimited form, except the byte count comes from the caller; with length
    /// 0 the loop ends at once and the instance is returned unchanged, apart from possibly
    /// replacing null lists.
    /// </summary>
    public static GC_BROADCAST_ATTR DeserializeLength(global::System.IO.Stream stream, int length, GC_BROADCAST_ATTR instance){
        BinaryReader br = new BinaryReader(stream);
        if(instance.bindchildren == null)
            instance.bindchildren = new List<int>();
        if(instance.FollowMem == null)
            instance.FollowMem = new List<int>();
        // limit is relative to where the stream stands on entry. Reading stops at stream.Position
        // + length, so bytes after that position stay unread for the caller.
        long limit = stream.Position + length;
        while(true){
            if(stream.Position >= limit)
                if(stream.Position == limit)
                    break;
                else
                    throw new global::System.InvalidOperationException("Read past max limit");
            
            int keyByte = stream.ReadByte();
            if (keyByte == -1)
                throw new global::System.IO.EndOfStreamException();
            
            switch (keyByte)
            {
                case 8:
                    instance.ObjId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 16:
                    instance.CurProfession = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 26:
                    instance.Name = ProtocolParser.ReadString(stream);
                    continue;
                case 32:
                    instance.CurForce = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 45:
                    instance.MoveSpeed = br.ReadSingle();
                    continue;
                case 48:
                    instance.bDie = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 56:
                    instance.StealthLev = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 64:
                    instance.BodyVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 72:
                    instance.WeaponVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 80:
                    instance.TalismanVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 88:
                    instance.FaceVisualId = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 96:
                    instance.IsInCombat = ProtocolParser.ReadBool(stream);
                    continue;
                case 104:
                    instance.SexType = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 112:
                    instance.bindparent = (int)ProtocolParser.ReadUInt64(stream);
                    continue;
                case 120:
                    instance.bindchildren.Add((int)ProtocolParser.ReadUInt64(stream));
                    continue;
                    
                default:
                    Key key = ProtocolParser.ReadKey((byte)keyByte, stream);
                    switch (key.Field){
                        case 0: throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
                        case 16:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PkState = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 17:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.PKValue = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 18:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.GuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 19:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.FamilyGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 20:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransforId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 21:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Level = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 22:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 23:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TeamLeader = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 24:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.FollowMem.Add((int)ProtocolParser.ReadUInt64(stream));
                        continue;
                        case 25:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 26:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.VipCostLevel = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 27:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponRefineVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 28:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.ShowCombat = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 29:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.HairVisualId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 30:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.Refine10Times = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 31:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.CombatEffectId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 32:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.DigUpTheHatchetGuildGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 33:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.IsTeamLeader = ProtocolParser.ReadBool(stream);
                        continue;
                        case 34:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.SwordTeamGuid = ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 35:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.WeaponPolishVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 36:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.BodyColorEffectVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 37:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneVisual = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 38:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.TransStoneId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 39:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.DataId = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 40:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffHigh = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 41:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffMid = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        case 42:
                            if(key.WireType != global::SilentOrbit.ProtocolBuffers.Wire.Varint)
                                break;
                            instance.guildStuffFightStuffLow = (int)ProtocolParser.ReadUInt64(stream);
                        continue;
                        default:
                            ProtocolParser.SkipKey(stream, key);
                            break;
                    }
                    
                    break;
            }
        }
        
        return instance;
    }
    
    
    /// <summary>
    /// Writes the fields in ascending field-number order, each as key bytes followed by its
    /// payload. Most fields are gated on their has_ flag; ObjId, Name and the two lists follow
    /// different rules noted below. Nothing is written for the overall length;
    /// SerializeLengthDelimited adds that.
    /// </summary>
    public static void Serialize(global::System.IO.Stream stream, GC_BROADCAST_ATTR instance){
        // The BinaryWriter wraps the same stream and is used only for the float, so its four bytes
        // land between the ProtocolParser writes in order.
        BinaryWriter bw = new BinaryWriter(stream);
        // ObjId is written whether or not has_ObjId is set, so a default instance still serializes
        // to the two bytes 8, 0.
        stream.WriteByte(8);
        ProtocolParser.WriteUInt64(stream, (ulong)instance.ObjId);
        if(instance.has_CurProfession){
            stream.WriteByte(16);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CurProfession);
        }
        // Name is gated on null rather than on has_Name: an empty string is written as key 26 with
        // length 0, and setting Name to null omits it even though has_Name is true.
        if (instance.Name != null){
            stream.WriteByte(26);
            ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(instance.Name));
        }
        if(instance.has_CurForce){
            stream.WriteByte(32);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CurForce);
        }
        if(instance.has_MoveSpeed){
            // Written with BinaryWriter's four-byte little-endian float, matching the ReadSingle
            // used to decode key 45.
            stream.WriteByte(45);
            bw.Write(instance.MoveSpeed);
        }
        if(instance.has_bDie){
            stream.WriteByte(48);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.bDie);
        }
        if(instance.has_StealthLev){
            stream.WriteByte(56);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.StealthLev);
        }
        if(instance.has_BodyVisualId){
            stream.WriteByte(64);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyVisualId);
        }
        if(instance.has_WeaponVisualId){
            stream.WriteByte(72);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponVisualId);
        }
        if(instance.has_TalismanVisualId){
            stream.WriteByte(80);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TalismanVisualId);
        }
        if(instance.has_FaceVisualId){
            stream.WriteByte(88);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.FaceVisualId);
        }
        if(instance.has_IsInCombat){
            stream.WriteByte(96);
            ProtocolParser.WriteBool(stream, instance.IsInCombat);
        }
        if(instance.has_SexType){
            stream.WriteByte(104);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.SexType);
        }
        if(instance.has_bindparent){
            stream.WriteByte(112);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.bindparent);
        }
        // Each element gets its own 120 key, so an empty list writes nothing and three elements
        // write three key/value pairs. has_bindchildren is not consulted; only the null check
        // matters.
        if (instance.bindchildren != null){
            foreach(var element in instance.bindchildren){
                stream.WriteByte(120);
                ProtocolParser.WriteUInt64(stream, (ulong)element);
            }
        }
        if(instance.has_PkState){
            // Fields 16 to 31 need two key bytes. For field 16 the key is 16 << 3 = 128, written
            // as low seven bits with the continuation bit (128) and then 1. Each following field
            // adds 8 to the first byte.
            stream.WriteByte(128);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.PkState);
        }
        if(instance.has_PKValue){
            stream.WriteByte(136);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.PKValue);
        }
        if(instance.has_GuildGuid){
            stream.WriteByte(144);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, instance.GuildGuid);
        }
        if(instance.has_FamilyGuid){
            stream.WriteByte(152);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, instance.FamilyGuid);
        }
        if(instance.has_TransforId){
            stream.WriteByte(160);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TransforId);
        }
        if(instance.has_Level){
            stream.WriteByte(168);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Level);
        }
        if(instance.has_TeamId){
            stream.WriteByte(176);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamId);
        }
        if(instance.has_TeamLeader){
            stream.WriteByte(184);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TeamLeader);
        }
        if (instance.FollowMem != null){
            foreach(var element in instance.FollowMem){
                // Field 24's key is 24 << 3 = 192, so the bytes are 192, 1, written again before
                // every element.
                stream.WriteByte(192);
                stream.WriteByte(1);
                ProtocolParser.WriteUInt64(stream, (ulong)element);
            }
        }
        if(instance.has_VipLevel){
            stream.WriteByte(200);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.VipLevel);
        }
        if(instance.has_VipCostLevel){
            stream.WriteByte(208);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.VipCostLevel);
        }
        if(instance.has_WeaponRefineVisual){
            stream.WriteByte(216);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponRefineVisual);
        }
        if(instance.has_ShowCombat){
            stream.WriteByte(224);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.ShowCombat);
        }
        if(instance.has_HairVisualId){
            stream.WriteByte(232);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.HairVisualId);
        }
        if(instance.has_Refine10Times){
            stream.WriteByte(240);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.Refine10Times);
        }
        if(instance.has_CombatEffectId){
            // Field 31 gives 31 << 3 = 248, the last key whose second byte is 1; the next field
            // wraps the first byte back to 128.
            stream.WriteByte(248);
            stream.WriteByte(1);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.CombatEffectId);
        }
        if(instance.has_DigUpTheHatchetGuildGuid){
            // Field 32 gives 256, which encodes as 128, 2: the low seven bits are 0 with the
            // continuation bit set, and 256 >> 7 = 2.
            stream.WriteByte(128);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, instance.DigUpTheHatchetGuildGuid);
        }
        if(instance.has_IsTeamLeader){
            stream.WriteByte(136);
            stream.WriteByte(2);
            ProtocolParser.WriteBool(stream, instance.IsTeamLeader);
        }
        if(instance.has_SwordTeamGuid){
            stream.WriteByte(144);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, instance.SwordTeamGuid);
        }
        if(instance.has_WeaponPolishVisual){
            stream.WriteByte(152);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.WeaponPolishVisual);
        }
        if(instance.has_BodyColorEffectVisual){
            stream.WriteByte(160);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.BodyColorEffectVisual);
        }
        if(instance.has_TransStoneVisual){
            stream.WriteByte(168);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TransStoneVisual);
        }
        if(instance.has_TransStoneId){
            stream.WriteByte(176);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.TransStoneId);
        }
        if(instance.has_DataId){
            stream.WriteByte(184);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.DataId);
        }
        if(instance.has_guildStuffFightStuffHigh){
            stream.WriteByte(192);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffHigh);
        }
        if(instance.has_guildStuffFightStuffMid){
            stream.WriteByte(200);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffMid);
        }
        if(instance.has_guildStuffFightStuffLow){
            // Field 42, the highest here: 42 << 3 = 336; 336 & 127 = 80, plus the continuation bit
            // gives 208, and 336 >> 7 = 2.
            stream.WriteByte(208);
            stream.WriteByte(2);
            ProtocolParser.WriteUInt64(stream, (ulong)instance.guildStuffFightStuffLow);
        }
    }
    
    /// <summary>
    /// Builds the full body in memory so its length is known before anything is written out.
    /// ToArray copies the bytes before the MemoryStream is disposed.
    /// </summary>
    public static byte[] SerializeToBytes(GC_BROADCAST_ATTR instance){
        using (var ms = new global::System.IO.MemoryStream()) {
            GC_BROADCAST_ATTR.Serialize(ms, instance);
            return ms.ToArray();
        }
    }
    
    /// <summary>
    /// Writes a varint byte count followed by the body, which is the layout
    /// DeserializeLengthDelimited expects; a 12-byte body becomes 13 bytes, the prefix 12 and then
    /// the body.
    /// </summary>
    public static void SerializeLengthDelimited(global::System.IO.Stream stream, GC_BROADCAST_ATTR instance){
        byte[] data = GC_BROADCAST_ATTR.SerializeToBytes(instance);
        // The uint prefix is a varint, so a body under 128 bytes costs one prefix byte and a
        // larger one costs more.
        ProtocolParser.WriteUInt32(stream, (uint) data.Length);
        stream.Write(data, 0, data.Length);
    }
    
    
    /// <summary>
    /// Reports only whether the setter has ever run. Serialize does not consult this flag and
    /// writes ObjId in every case.
    /// </summary>
    public bool has_ObjId{
        get{ return m_isHave_ObjId; }
    }
    
    /// <summary>
    /// Each setter stores the value and raises the presence flag. No member clears a flag, so once
    /// set a field stays present for the life of the instance.
    /// </summary>
    public int ObjId{
        get{ return m_ObjId; }
        set {
            m_ObjId = value;
            m_isHave_ObjId = true;
        }
    }
    public bool has_CurProfession{
        get{ return m_isHave_CurProfession; }
    }
    
    public int CurProfession{
        get{ return m_CurProfession; }
        set {
            m_CurProfession = value;
            m_isHave_CurProfession = true;
        }
    }
    public bool has_Name{
        get{ return m_isHave_Name; }
    }
    
    /// <summary>
    /// Deserializing key 26 sets Name and has_Name together; Serialize, though, decides by checking
    /// for null.
    /// </summary>
    public string Name{
        get{ return m_Name; }
        set {
            m_Name = value;
            m_isHave_Name = true;
        }
    }
    public bool has_CurForce{
        get{ return m_isHave_CurForce; }
    }
    
    public int CurForce{
        get{ return m_CurForce; }
        set {
            m_CurForce = value;
            m_isHave_CurForce = true;
        }
    }
    public bool has_MoveSpeed{
        get{ return m_isHave_MoveSpeed; }
    }
    
    /// <summary>
    /// Setting any float, including 0 or NaN, raises has_MoveSpeed, so Serialize emits the
    /// four-byte value.
    /// </summary>
    public float MoveSpeed{
        get{ return m_MoveSpeed; }
        set {
            m_MoveSpeed = value;
            m_isHave_MoveSpeed = true;
        }
    }
    public bool has_bDie{
        get{ return m_isHave_bDie; }
    }
    
    public int bDie{
        get{ return m_bDie; }
        set {
            m_bDie = value;
            m_isHave_bDie = true;
        }
    }
    public bool has_StealthLev{
        get{ return m_isHave_StealthLev; }
    }
    
    public int StealthLev{
        get{ return m_StealthLev; }
        set {
            m_StealthLev = value;
            m_isHave_StealthLev = true;
        }
    }
    public bool has_BodyVisualId{
        get{ return m_isHave_BodyVisualId; }
    }
    
    public int BodyVisualId{
        get{ return m_BodyVisualId; }
        set {
            m_BodyVisualId = value;
            m_isHave_BodyVisualId = true;
        }
    }
    public bool has_WeaponVisualId{
        get{ return m_isHave_WeaponVisualId; }
    }
    
    public int WeaponVisualId{
        get{ return m_WeaponVisualId; }
        set {
            m_WeaponVisualId = value;
            m_isHave_WeaponVisualId = true;
        }
    }
    public bool has_TalismanVisualId{
        get{ return m_isHave_TalismanVisualId; }
    }
    
    public int TalismanVisualId{
        get{ return m_TalismanVisualId; }
        set {
            m_TalismanVisualId = value;
            m_isHave_TalismanVisualId = true;
        }
    }
    public bool has_FaceVisualId{
        get{ return m_isHave_FaceVisualId; }
    }
    
    public int FaceVisualId{
        get{ return m_FaceVisualId; }
        set {
            m_FaceVisualId = value;
            m_isHave_FaceVisualId = true;
        }
    }
    public bool has_IsInCombat{
        get{ return m_isHave_IsInCombat; }
    }
    
    public bool IsInCombat{
        get{ return m_IsInCombat; }
        set {
            m_IsInCombat = value;
            m_isHave_IsInCombat = true;
        }
    }
    public bool has_SexType{
        get{ return m_isHave_SexType; }
    }
    
    public int SexType{
        get{ return m_SexType; }
        set {
            m_SexType = value;
            m_isHave_SexType = true;
        }
    }
    public bool has_bindparent{
        get{ return m_isHave_bindparent; }
    }
    
    public int bindparent{
        get{ return m_bindparent; }
        set {
            m_bindparent = value;
            m_isHave_bindparent = true;
        }
    }
    public bool has_bindchildren{
        get{ return m_isHave_bindchildren; }
    }
    
    /// <summary>
    /// Assigning a list, or null, raises has_bindchildren. Modifying the list through this getter
    /// does not, and Serialize ignores the flag in both cases, writing whatever non-null list is
    /// stored.
    /// </summary>
    public List<int> bindchildren{
        get{ return m_bindchildren; }
        set {
            m_bindchildren = value;
            m_isHave_bindchildren = true;
        }
    }
    public bool has_PkState{
        get{ return m_isHave_PkState; }
    }
    
    public int PkState{
        get{ return m_PkState; }
        set {
            m_PkState = value;
            m_isHave_PkState = true;
        }
    }
    public bool has_PKValue{
        get{ return m_isHave_PKValue; }
    }
    
    public int PKValue{
        get{ return m_PKValue; }
        set {
            m_PKValue = value;
            m_isHave_PKValue = true;
        }
    }
    public bool has_GuildGuid{
        get{ return m_isHave_GuildGuid; }
    }
    
    /// <summary>
    /// The ulong is passed to WriteUInt64 as is, so values above long.MaxValue still round-trip as
    /// ten-byte varints.
    /// </summary>
    public ulong GuildGuid{
        get{ return m_GuildGuid; }
        set {
            m_GuildGuid = value;
            m_isHave_GuildGuid = true;
        }
    }
    public bool has_FamilyGuid{
        get{ return m_isHave_FamilyGuid; }
    }
    
    public ulong FamilyGuid{
        get{ return m_FamilyGuid; }
        set {
            m_FamilyGuid = value;
            m_isHave_FamilyGuid = true;
        }
    }
    public bool has_TransforId{
        get{ return m_isHave_TransforId; }
    }
    
    public int TransforId{
        get{ return m_TransforId; }
        set {
            m_TransforId = value;
            m_isHave_TransforId = true;
        }
    }
    public bool has_Level{
        get{ return m_isHave_Level; }
    }
    
    public int Level{
        get{ return m_Level; }
        set {
            m_Level = value;
            m_isHave_Level = true;
        }
    }
    public bool has_TeamId{
        get{ return m_isHave_TeamId; }
    }
    
    public int TeamId{
        get{ return m_TeamId; }
        set {
            m_TeamId = value;
            m_isHave_TeamId = true;
        }
    }
    public bool has_TeamLeader{
        get{ return m_isHave_TeamLeader; }
    }
    
    public int TeamLeader{
        get{ return m_TeamLeader; }
        set {
            m_TeamLeader = value;
            m_isHave_TeamLeader = true;
        }
    }
    public bool has_FollowMem{
        get{ return m_isHave_FollowMem; }
    }
    
    /// <summary>
    /// Like bindchildren, the stored list is returned directly, so callers and Deserialize add to
    /// the same list object that Serialize later walks.
    /// </summary>
    public List<int> FollowMem{
        get{ return m_FollowMem; }
        set {
            m_FollowMem = value;
            m_isHave_FollowMem = true;
        }
    }
    public bool has_VipLevel{
        get{ return m_isHave_VipLevel; }
    }
    
    public int VipLevel{
        get{ return m_VipLevel; }
        set {
            m_VipLevel = value;
            m_isHave_VipLevel = true;
        }
    }
    public bool has_VipCostLevel{
        get{ return m_isHave_VipCostLevel; }
    }
    
    public int VipCostLevel{
        get{ return m_VipCostLevel; }
        set {
            m_VipCostLevel = value;
            m_isHave_VipCostLevel = true;
        }
    }
    public bool has_WeaponRefineVisual{
        get{ return m_isHave_WeaponRefineVisual; }
    }
    
    public int WeaponRefineVisual{
        get{ return m_WeaponRefineVisual; }
        set {
            m_WeaponRefineVisual = value;
            m_isHave_WeaponRefineVisual = true;
        }
    }
    public bool has_ShowCombat{
        get{ return m_isHave_ShowCombat; }
    }
    
    public int ShowCombat{
        get{ return m_ShowCombat; }
        set {
            m_ShowCombat = value;
            m_isHave_ShowCombat = true;
        }
    }
    public bool has_HairVisualId{
        get{ return m_isHave_HairVisualId; }
    }
    
    public int HairVisualId{
        get{ return m_HairVisualId; }
        set {
            m_HairVisualId = value;
            m_isHave_HairVisualId = true;
        }
    }
    public bool has_Refine10Times{
        get{ return m_isHave_Refine10Times; }
    }
    
    public int Refine10Times{
        get{ return m_Refine10Times; }
        set {
            m_Refine10Times = value;
            m_isHave_Refine10Times = true;
        }
    }
    public bool has_CombatEffectId{
        get{ return m_isHave_CombatEffectId; }
    }
    
    public int CombatEffectId{
        get{ return m_CombatEffectId; }
        set {
            m_CombatEffectId = value;
            m_isHave_CombatEffectId = true;
        }
    }
    public bool has_DigUpTheHatchetGuildGuid{
        get{ return m_isHave_DigUpTheHatchetGuildGuid; }
    }
    
    public ulong DigUpTheHatchetGuildGuid{
        get{ return m_DigUpTheHatchetGuildGuid; }
        set {
            m_DigUpTheHatchetGuildGuid = value;
            m_isHave_DigUpTheHatchetGuildGuid = true;
        }
    }
    public bool has_IsTeamLeader{
        get{ return m_isHave_IsTeamLeader; }
    }
    
    /// <summary>
    /// A bool with its own presence flag, so false set on purpose and never-set are told apart by
    /// has_IsTeamLeader, and only the first is written.
    /// </summary>
    public bool IsTeamLeader{
        get{ return m_IsTeamLeader; }
        set {
            m_IsTeamLeader = value;
            m_isHave_IsTeamLeader = true;
        }
    }
    public bool has_SwordTeamGuid{
        get{ return m_isHave_SwordTeamGuid; }
    }
    
    public ulong SwordTeamGuid{
        get{ return m_SwordTeamGuid; }
        set {
            m_SwordTeamGuid = value;
            m_isHave_SwordTeamGuid = true;
        }
    }
    public bool has_WeaponPolishVisual{
        get{ return m_isHave_WeaponPolishVisual; }
    }
    
    public int WeaponPolishVisual{
        get{ return m_WeaponPolishVisual; }
        set {
            m_WeaponPolishVisual = value;
            m_isHave_WeaponPolishVisual = true;
        }
    }
    public bool has_BodyColorEffectVisual{
        get{ return m_isHave_BodyColorEffectVisual; }
    }
    
    public int BodyColorEffectVisual{
        get{ return m_BodyColorEffectVisual; }
        set {
            m_BodyColorEffectVisual = value;
            m_isHave_BodyColorEffectVisual = true;
        }
    }
    public bool has_TransStoneVisual{
        get{ return m_isHave_TransStoneVisual; }
    }
    
    public int TransStoneVisual{
        get{ return m_TransStoneVisual; }
        set {
            m_TransStoneVisual = value;
            m_isHave_TransStoneVisual = true;
        }
    }
    public bool has_TransStoneId{
        get{ return m_isHave_TransStoneId; }
    }
    
    public int TransStoneId{
        get{ return m_TransStoneId; }
        set {
            m_TransStoneId = value;
            m_isHave_TransStoneId = true;
        }
    }
    public bool has_DataId{
        get{ return m_isHave_DataId; }
    }
    
    public int DataId{
        get{ return m_DataId; }
        set {
            m_DataId = value;
            m_isHave_DataId = true;
        }
    }
    public bool has_guildStuffFightStuffHigh{
        get{ return m_isHave_guildStuffFightStuffHigh; }
    }
    
    public int guildStuffFightStuffHigh{
        get{ return m_guildStuffFightStuffHigh; }
        set {
            m_guildStuffFightStuffHigh = value;
            m_isHave_guildStuffFightStuffHigh = true;
        }
    }
    public bool has_guildStuffFightStuffMid{
        get{ return m_isHave_guildStuffFightStuffMid; }
    }
    
    public int guildStuffFightStuffMid{
        get{ return m_guildStuffFightStuffMid; }
        set {
            m_guildStuffFightStuffMid = value;
            m_isHave_guildStuffFightStuffMid = true;
        }
    }
    public bool has_guildStuffFightStuffLow{
        get{ return m_isHave_guildStuffFightStuffLow; }
    }
    
    /// <summary>
    /// Field 42 is the last value Serialize writes; its key bytes are 208, 2.
    /// </summary>
    public int guildStuffFightStuffLow{
        get{ return m_guildStuffFightStuffLow; }
        set {
            m_guildStuffFightStuffLow = value;
            m_isHave_guildStuffFightStuffLow = true;
        }
    }
}
}
