/*
 * Holds one team-sync message, made of four single int values and twenty-five lists of per-entry
 * values, and converts it to and from the protocol buffers wire format through the SilentOrbit
 * ProtocolParser helpers. Each value has a presence flag that only its setter turns on. The three
 * Deserialize families share one field-dispatch loop and differ only in where they stop: at end of
 * stream, at a length read from a varint prefix, or at a byte count the caller passes in.
 * Serialize writes every field in ascending field-number order, and SerializeLengthDelimited adds
 * the length prefix that DeserializeLengthDelimited expects. Deserializing into an existing
 * instance overwrites its scalars and appends to its lists without clearing them.
 */
using System.Collections.Generic;
using System.IO;
using SilentOrbit.ProtocolBuffers;

namespace ProtobufPacket
{
	/// <summary>
	/// Plain data holder plus static encode/decode methods; no method here validates values or
	/// checks that the lists line up with one another, so any relation between list lengths is left
	/// to the callers.
	/// </summary>
	[global::System.Serializable]
	  public class GC_TEAM_SYNC_TEAMINFO
	  {
	    /// <summary>
	    /// A new instance starts with every list empty, through the field initializers below, and
	    /// every presence flag false; the Deserialize overloads that take no instance rely on this.
	    /// </summary>
	    public GC_TEAM_SYNC_TEAMINFO() {}

	    /// <summary>
	    /// Presence flag for field 1, whose key byte is 8 (field 1 shifted left three bits, wire
	    /// type 0 varint); it turns true the first time the setter runs and nothing in this class
	    /// ever resets it.
	    /// </summary>
	    private bool m_isHave_teamID;
	    private int m_teamID;
	    /// <summary>
	    /// Reports only whether the setter has run, so a teamID of 0 that was assigned explicitly
	    /// still counts as present, while the default 0 does not.
	    /// </summary>
	    public bool has_teamID
	    {
	        get { return m_isHave_teamID; }
	    }
	    public int teamID
	    {
	        get { return m_teamID; }
	        // Every assignment marks the field present, including the assignments that the
	        // deserializers make when they read the field from the wire.
	        set
	        {
	          m_teamID = value;
	          m_isHave_teamID = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for field 2, whose key byte is 16; in the outer dispatch switch this byte
	    /// 16 means targetId, not the field numbered 16.
	    /// </summary>
	    private bool m_isHave_targetId;
	    private int m_targetId;
	    public bool has_targetId
	    {
	        get { return m_isHave_targetId; }
	    }
	    public int targetId
	    {
	        get { return m_targetId; }
	        set
	        {
	          m_targetId = value;
	          m_isHave_targetId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for field 3, whose key byte is 24.
	    /// </summary>
	    private bool m_isHave_minLevel;
	    private int m_minLevel;
	    public bool has_minLevel
	    {
	        get { return m_isHave_minLevel; }
	    }
	    public int minLevel
	    {
	        get { return m_minLevel; }
	        set
	        {
	          m_minLevel = value;
	          m_isHave_minLevel = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for field 4, whose key byte is 32; this is the last of the four scalar
	    /// fields.
	    /// </summary>
	    private bool m_isHave_maxLevel;
	    private int m_maxLevel;
	    public bool has_maxLevel
	    {
	        get { return m_isHave_maxLevel; }
	    }
	    public int maxLevel
	    {
	        get { return m_maxLevel; }
	        set
	        {
	          m_maxLevel = value;
	          m_isHave_maxLevel = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 5, whose key byte is 40; the flag follows assignment of
	    /// the whole list through the setter only, so adding items to the list the getter returns
	    /// leaves it unchanged.
	    /// </summary>
	    private bool m_isHave_memberGuid;
	    /// <summary>
	    /// Holds raw 64-bit values, so unlike the int lists, entries pass through the wire encoding
	    /// without any narrowing cast.
	    /// </summary>
	    private List<ulong> m_memberGuid = new List<ulong>();
	    public bool has_memberGuid
	    {
	        get { return m_isHave_memberGuid; }
	    }
	    public List<ulong> memberGuid
	    {
	        get { return m_memberGuid; }
	        // Accepts null and still marks the field present; Serialize then writes no entries for
	        // it, and the next Deserialize call replaces the null with a fresh empty list.
	        set
	        {
	          m_memberGuid = value;
	          m_isHave_memberGuid = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 6; its key byte is 50, which is wire type 2
	    /// (length-delimited), because each string travels as a length followed by its bytes.
	    /// </summary>
	    private bool m_isHave_memberName;
	    private List<string> m_memberName = new List<string>();
	    public bool has_memberName
	    {
	        get { return m_isHave_memberName; }
	    }
	    public List<string> memberName
	    {
	        get { return m_memberName; }
	        set
	        {
	          m_memberName = value;
	          m_isHave_memberName = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 7, whose key byte is 56.
	    /// </summary>
	    private bool m_isHave_memberLevel;
	    private List<int> m_memberLevel = new List<int>();
	    public bool has_memberLevel
	    {
	        get { return m_isHave_memberLevel; }
	    }
	    public List<int> memberLevel
	    {
	        get { return m_memberLevel; }
	        set
	        {
	          m_memberLevel = value;
	          m_isHave_memberLevel = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 8, whose key byte is 64.
	    /// </summary>
	    private bool m_isHave_memberProf;
	    private List<int> m_memberProf = new List<int>();
	    public bool has_memberProf
	    {
	        get { return m_isHave_memberProf; }
	    }
	    public List<int> memberProf
	    {
	        get { return m_memberProf; }
	        set
	        {
	          m_memberProf = value;
	          m_isHave_memberProf = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 9, whose key byte is 72.
	    /// </summary>
	    private bool m_isHave_memberHP;
	    private List<int> m_memberHP = new List<int>();
	    public bool has_memberHP
	    {
	        get { return m_isHave_memberHP; }
	    }
	    public List<int> memberHP
	    {
	        get { return m_memberHP; }
	        set
	        {
	          m_memberHP = value;
	          m_isHave_memberHP = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 10, whose key byte is 80.
	    /// </summary>
	    private bool m_isHave_memberMaxHP;
	    private List<int> m_memberMaxHP = new List<int>();
	    public bool has_memberMaxHP
	    {
	        get { return m_isHave_memberMaxHP; }
	    }
	    public List<int> memberMaxHP
	    {
	        get { return m_memberMaxHP; }
	        set
	        {
	          m_memberMaxHP = value;
	          m_isHave_memberMaxHP = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 11, whose key byte is 88.
	    /// </summary>
	    private bool m_isHave_sceneclass;
	    private List<int> m_sceneclass = new List<int>();
	    public bool has_sceneclass
	    {
	        get { return m_isHave_sceneclass; }
	    }
	    public List<int> sceneclass
	    {
	        get { return m_sceneclass; }
	        set
	        {
	          m_sceneclass = value;
	          m_isHave_sceneclass = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 12, whose key byte is 96.
	    /// </summary>
	    private bool m_isHave_sceneinst;
	    private List<int> m_sceneinst = new List<int>();
	    public bool has_sceneinst
	    {
	        get { return m_isHave_sceneinst; }
	    }
	    public List<int> sceneinst
	    {
	        get { return m_sceneinst; }
	        set
	        {
	          m_sceneinst = value;
	          m_isHave_sceneinst = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 13; its key byte is 109 (13 times 8, plus wire type 5),
	    /// so each entry is a fixed four-byte float rather than a varint.
	    /// </summary>
	    private bool m_isHave_posX;
	    private List<float> m_posX = new List<float>();
	    public bool has_posX
	    {
	        get { return m_isHave_posX; }
	    }
	    public List<float> posX
	    {
	        get { return m_posX; }
	        set
	        {
	          m_posX = value;
	          m_isHave_posX = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 14; its key byte is 117, also wire type 5 with four
	    /// bytes per entry.
	    /// </summary>
	    private bool m_isHave_posZ;
	    private List<float> m_posZ = new List<float>();
	    public bool has_posZ
	    {
	        get { return m_isHave_posZ; }
	    }
	    public List<float> posZ
	    {
	        get { return m_posZ; }
	        set
	        {
	          m_posZ = value;
	          m_isHave_posZ = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 15, whose key byte is 120; this is the highest field
	    /// number whose key still fits in one byte.
	    /// </summary>
	    private bool m_isHave_memberState;
	    private List<int> m_memberState = new List<int>();
	    public bool has_memberState
	    {
	        get { return m_isHave_memberState; }
	    }
	    public List<int> memberState
	    {
	        get { return m_memberState; }
	        set
	        {
	          m_memberState = value;
	          m_isHave_memberState = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 16; 16 times 8 is 128, which needs a second varint
	    /// byte, so its key is the two bytes 128, 1 and it is decoded through ReadKey, not the
	    /// one-byte switch.
	    /// </summary>
	    private bool m_isHave_memberSex;
	    private List<int> m_memberSex = new List<int>();
	    public bool has_memberSex
	    {
	        get { return m_isHave_memberSex; }
	    }
	    public List<int> memberSex
	    {
	        get { return m_memberSex; }
	        set
	        {
	          m_memberSex = value;
	          m_isHave_memberSex = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 17, whose two-byte key is 136, 1.
	    /// </summary>
	    private bool m_isHave_memberBodyId;
	    private List<int> m_memberBodyId = new List<int>();
	    public bool has_memberBodyId
	    {
	        get { return m_isHave_memberBodyId; }
	    }
	    public List<int> memberBodyId
	    {
	        get { return m_memberBodyId; }
	        set
	        {
	          m_memberBodyId = value;
	          m_isHave_memberBodyId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 18, whose two-byte key is 144, 1.
	    /// </summary>
	    private bool m_isHave_memberFaceId;
	    private List<int> m_memberFaceId = new List<int>();
	    public bool has_memberFaceId
	    {
	        get { return m_isHave_memberFaceId; }
	    }
	    public List<int> memberFaceId
	    {
	        get { return m_memberFaceId; }
	        set
	        {
	          m_memberFaceId = value;
	          m_isHave_memberFaceId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 19, whose two-byte key is 152, 1.
	    /// </summary>
	    private bool m_isHave_memberWeaponId;
	    private List<int> m_memberWeaponId = new List<int>();
	    public bool has_memberWeaponId
	    {
	        get { return m_isHave_memberWeaponId; }
	    }
	    public List<int> memberWeaponId
	    {
	        get { return m_memberWeaponId; }
	        set
	        {
	          m_memberWeaponId = value;
	          m_isHave_memberWeaponId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 20, whose two-byte key is 160, 1.
	    /// </summary>
	    private bool m_isHave_memberTalismanId;
	    private List<int> m_memberTalismanId = new List<int>();
	    public bool has_memberTalismanId
	    {
	        get { return m_isHave_memberTalismanId; }
	    }
	    public List<int> memberTalismanId
	    {
	        get { return m_memberTalismanId; }
	        set
	        {
	          m_memberTalismanId = value;
	          m_isHave_memberTalismanId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 21, whose two-byte key is 168, 1.
	    /// </summary>
	    private bool m_isHave_memberWeaponRefineVisual;
	    private List<int> m_memberWeaponRefineVisual = new List<int>();
	    public bool has_memberWeaponRefineVisual
	    {
	        get { return m_isHave_memberWeaponRefineVisual; }
	    }
	    public List<int> memberWeaponRefineVisual
	    {
	        get { return m_memberWeaponRefineVisual; }
	        set
	        {
	          m_memberWeaponRefineVisual = value;
	          m_isHave_memberWeaponRefineVisual = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 22, whose two-byte key is 176, 1.
	    /// </summary>
	    private bool m_isHave_memberHairId;
	    private List<int> m_memberHairId = new List<int>();
	    public bool has_memberHairId
	    {
	        get { return m_isHave_memberHairId; }
	    }
	    public List<int> memberHairId
	    {
	        get { return m_memberHairId; }
	        set
	        {
	          m_memberHairId = value;
	          m_isHave_memberHairId = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 23, whose two-byte key is 184, 1.
	    /// </summary>
	    private bool m_isHave_memberVipLevel;
	    private List<int> m_memberVipLevel = new List<int>();
	    public bool has_memberVipLevel
	    {
	        get { return m_isHave_memberVipLevel; }
	    }
	    public List<int> memberVipLevel
	    {
	        get { return m_memberVipLevel; }
	        set
	        {
	          m_memberVipLevel = value;
	          m_isHave_memberVipLevel = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 24, whose two-byte key is 192, 1; this is the second
	    /// list that keeps full 64-bit unsigned values.
	    /// </summary>
	    private bool m_isHave_familyGuid;
	    private List<ulong> m_familyGuid = new List<ulong>();
	    public bool has_familyGuid
	    {
	        get { return m_isHave_familyGuid; }
	    }
	    public List<ulong> familyGuid
	    {
	        get { return m_familyGuid; }
	        set
	        {
	          m_familyGuid = value;
	          m_isHave_familyGuid = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 25, whose two-byte key is 200, 1.
	    /// </summary>
	    private bool m_isHave_memberWeaponPolishvisual;
	    private List<int> m_memberWeaponPolishvisual = new List<int>();
	    public bool has_memberWeaponPolishvisual
	    {
	        get { return m_isHave_memberWeaponPolishvisual; }
	    }
	    public List<int> memberWeaponPolishvisual
	    {
	        get { return m_memberWeaponPolishvisual; }
	        set
	        {
	          m_memberWeaponPolishvisual = value;
	          m_isHave_memberWeaponPolishvisual = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 26, whose two-byte key is 208, 1.
	    /// </summary>
	    private bool m_isHave_memberBodyColorVisual;
	    private List<int> m_memberBodyColorVisual = new List<int>();
	    public bool has_memberBodyColorVisual
	    {
	        get { return m_isHave_memberBodyColorVisual; }
	    }
	    public List<int> memberBodyColorVisual
	    {
	        get { return m_memberBodyColorVisual; }
	        set
	        {
	          m_memberBodyColorVisual = value;
	          m_isHave_memberBodyColorVisual = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 27, whose two-byte key is 216, 1.
	    /// </summary>
	    private bool m_isHave_guildStuffFightStuffHigh;
	    private List<int> m_guildStuffFightStuffHigh = new List<int>();
	    public bool has_guildStuffFightStuffHigh
	    {
	        get { return m_isHave_guildStuffFightStuffHigh; }
	    }
	    public List<int> guildStuffFightStuffHigh
	    {
	        get { return m_guildStuffFightStuffHigh; }
	        set
	        {
	          m_guildStuffFightStuffHigh = value;
	          m_isHave_guildStuffFightStuffHigh = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 28, whose two-byte key is 224, 1.
	    /// </summary>
	    private bool m_isHave_guildStuffFightStuffMid;
	    private List<int> m_guildStuffFightStuffMid = new List<int>();
	    public bool has_guildStuffFightStuffMid
	    {
	        get { return m_isHave_guildStuffFightStuffMid; }
	    }
	    public List<int> guildStuffFightStuffMid
	    {
	        get { return m_guildStuffFightStuffMid; }
	        set
	        {
	          m_guildStuffFightStuffMid = value;
	          m_isHave_guildStuffFightStuffMid = true;
	        }
	    }
	    /// <summary>
	    /// Presence flag for repeated field 29; 29 times 8 is 232, whose low seven bits with the
	    /// continuation bit give 232 again and whose remaining bits give 1, hence the key 232, 1.
	    /// </summary>
	    private bool m_isHave_guildStuffFightStuffLow;
	    private List<int> m_guildStuffFightStuffLow = new List<int>();
	    public bool has_guildStuffFightStuffLow
	    {
	        get { return m_isHave_guildStuffFightStuffLow; }
	    }
	    public List<int> guildStuffFightStuffLow
	    {
	        get { return m_guildStuffFightStuffLow; }
	        set
	        {
	          m_guildStuffFightStuffLow = value;
	          m_isHave_guildStuffFightStuffLow = true;
	        }
	    }
	    /// <summary>
	    /// Builds a fresh instance and fills it from the current stream position to the end of the
	    /// stream, so any bytes after this message in the same stream would be read as more fields
	    /// of it.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO Deserialize(Stream stream)
	    {
	        GC_TEAM_SYNC_TEAMINFO instance = new GC_TEAM_SYNC_TEAMINFO();
	        Deserialize(stream, instance);
	        return instance;
	    }

	    /// <summary>
	    /// Builds a fresh instance from a message that starts with a varint byte count, which is
	    /// the layout SerializeLengthDelimited produces; bytes after the message stay unread.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO DeserializeLengthDelimited(Stream stream)
	    {
	        GC_TEAM_SYNC_TEAMINFO instance = new GC_TEAM_SYNC_TEAMINFO();
	        DeserializeLengthDelimited(stream, instance);
	        return instance;
	    }

	    /// <summary>
	    /// Builds a fresh instance from exactly length bytes starting at the current position; the
	    /// caller must already know the message size.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO DeserializeLength(Stream stream, int length)
	    {
	        GC_TEAM_SYNC_TEAMINFO instance = new GC_TEAM_SYNC_TEAMINFO();
	        DeserializeLength(stream, length, instance);
	        return instance;
	    }

	    /// <summary>
	    /// Reads a whole byte array as one message, without a length prefix; a null buffer makes
	    /// the MemoryStream constructor throw before any parsing starts.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO Deserialize(byte[] buffer)
	    {
	        GC_TEAM_SYNC_TEAMINFO instance = new GC_TEAM_SYNC_TEAMINFO();
	        // The using block disposes only the stream that this method creates, once parsing
	        // finishes.
	        using (var stream = new MemoryStream(buffer))
	            Deserialize(stream, instance);
	        return instance;
	    }

	    /// <summary>
	    /// Parses into an instance the caller supplies, so values already in it merge with the
	    /// decoded ones: scalars are overwritten and list entries are appended after the existing
	    /// ones.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO Deserialize(byte[] buffer, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        using (var stream = new MemoryStream(buffer))
	            Deserialize(stream, instance);
	        return instance;
	    }

	    /// <summary>
	    /// Core reader for unbounded input: it loops over keys until the stream ends, dispatching
	    /// each one to a setter or list Add, and it returns the same instance it was given.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO Deserialize(Stream stream, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        // The reader is not disposed, which would close the caller's stream; it and the direct
	        // stream calls share one stream position, so each float consumes the four bytes right
	        // after its key.
	        BinaryReader br = new BinaryReader(stream);
	        // Replaces any list that was set to null, using the setter, so that later Add calls
	        // cannot fail; as a side effect the setter also marks that field present.
	        if(instance.memberGuid == null)
	        instance.memberGuid = new List<ulong>();
	        if(instance.memberName == null)
	        instance.memberName = new List<string>();
	        if(instance.memberLevel == null)
	        instance.memberLevel = new List<int>();
	        if(instance.memberProf == null)
	        instance.memberProf = new List<int>();
	        if(instance.memberHP == null)
	        instance.memberHP = new List<int>();
	        if(instance.memberMaxHP == null)
	        instance.memberMaxHP = new List<int>();
	        if(instance.sceneclass == null)
	        instance.sceneclass = new List<int>();
	        if(instance.sceneinst == null)
	        instance.sceneinst = new List<int>();
	        if(instance.posX == null)
	        instance.posX = new List<float>();
	        if(instance.posZ == null)
	        instance.posZ = new List<float>();
	        if(instance.memberState == null)
	        instance.memberState = new List<int>();
	        if(instance.memberSex == null)
	        instance.memberSex = new List<int>();
	        if(instance.memberBodyId == null)
	        instance.memberBodyId = new List<int>();
	        if(instance.memberFaceId == null)
	        instance.memberFaceId = new List<int>();
	        if(instance.memberWeaponId == null)
	        instance.memberWeaponId = new List<int>();
	        if(instance.memberTalismanId == null)
	        instance.memberTalismanId = new List<int>();
	        if(instance.memberWeaponRefineVisual == null)
	        instance.memberWeaponRefineVisual = new List<int>();
	        if(instance.memberHairId == null)
	        instance.memberHairId = new List<int>();
	        if(instance.memberVipLevel == null)
	        instance.memberVipLevel = new List<int>();
	        if(instance.familyGuid == null)
	        instance.familyGuid = new List<ulong>();
	        if(instance.memberWeaponPolishvisual == null)
	        instance.memberWeaponPolishvisual = new List<int>();
	        if(instance.memberBodyColorVisual == null)
	        instance.memberBodyColorVisual = new List<int>();
	        if(instance.guildStuffFightStuffHigh == null)
	        instance.guildStuffFightStuffHigh = new List<int>();
	        if(instance.guildStuffFightStuffMid == null)
	        instance.guildStuffFightStuffMid = new List<int>();
	        if(instance.guildStuffFightStuffLow == null)
	        instance.guildStuffFightStuffLow = new List<int>();
	        // There is no length bound here, so the loop ends only when the stream ends between
	        // two fields.
	        while (true)
	        {
	            // Reads the first key byte; -1 means the stream ended cleanly at a field boundary,
	            // which is the only normal exit.
	            int b = stream.ReadByte();
	            if (b == -1)
	                break;

	            // Switches on the raw key byte, which covers one-byte keys only (fields 1 to 15
	            // with their expected wire type); anything else falls to the default branch.
	            switch (b)
	            {
	                // The varint is read as 64 bits and then narrowed to int, which keeps the low
	                // 32 bits; a negative int written by Serialize as 0xFFFFFFFFFFFFFFFF therefore
	                // comes back as -1.
	                case 8:
	                    instance.teamID = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                // Byte 16 here is field 2 with wire type 0, which is unrelated to the case 16
	                // in the inner switch below, where 16 is a field number.
	                case 16:
	                    instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 24:
	                    instance.minLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 32:
	                    instance.maxLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                // For a repeated field, every occurrence of its key adds one element, so the
	                // order on the wire becomes the order in the list.
	                case 40:
	                    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                // Key 50 means field 6 with a length-delimited payload; ReadString consumes
	                // that length and the bytes that follow it.
	                case 50:
	                    instance.memberName.Add(ProtocolParser.ReadString(stream));
	                    
	                    break;
	                case 56:
	                    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 64:
	                    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 72:
	                    instance.memberHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 80:
	                    instance.memberMaxHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 88:
	                    instance.sceneclass.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 96:
	                    instance.sceneinst.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                // Key 109 is field 13 with wire type 5; ReadSingle takes the next four bytes
	                // as a little-endian float, which matches what BinaryWriter.Write(float)
	                // produces in Serialize.
	                case 109:
	                    instance.posX.Add(br.ReadSingle());
	                    
	                    break;
	                case 117:
	                    instance.posZ.Add(br.ReadSingle());
	                    
	                    break;
	                // Key 120 is field 15, the last key that this one-byte switch recognises.
	                case 120:
	                    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                // Reached for multi-byte keys (fields 16 and up), for a known field sent with
	                // a different wire type (for example byte 9 is field 1 as 64-bit), and for
	                // unknown fields.
	                default:
	                    // Turns the byte already consumed, plus any continuation bytes that follow
	                    // it in the stream, into a Key holding a field number and a wire type.
	                    Key key = ProtocolParser.ReadKey((byte)b, stream);
	                    switch (key.Field)
	                    {
	                        // A field number of 0 cannot occur in valid protocol buffers input, so
	                        // decoding stops with an exception instead of guessing how to
	                        // resynchronise.
	                        case 0:
	                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	                        // Field 16, which was written as the two bytes 128, 1; from here on,
	                        // fields are matched by number after the key has been decoded.
	                        case 16:
	                            // The wire type is checked before reading, so the varint read
	                            // happens only when the key says varint.
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberSex.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 17:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 18:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberFaceId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 19:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 20:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberTalismanId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 21:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 22:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberHairId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 23:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberVipLevel.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        // Field 24 keeps the full unsigned 64-bit value, with no cast to int.
	                        case 24:
	                            if(key.WireType == Wire.Varint) {
	                                instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 25:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponPolishvisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 26:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyColorVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 27:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffHigh.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 28:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffMid.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 29:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffLow.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        // Fields that this message does not know, including a known number 1
	                        // to 15 that arrives with an unexpected wire type, are passed to
	                        // SkipKey so the loop can continue with the next key.
	                        default:
	                            ProtocolParser.SkipKey(stream, key);
	                            break;
	                    }
	                    break;
	            }
	        }
	        // Returns the instance that was passed in, so the wrapper overloads can hand it
	        // straight back to their callers.
	        return instance;
	    }

	    /// <summary>
	    /// Same decoding as the unbounded reader, but limited to the byte count given by a varint
	    /// prefix that the method reads first; the stream must support Position.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO DeserializeLengthDelimited(Stream stream, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        // Left undisposed for the same reason as in the unbounded reader: disposing it would
	        // close the caller's stream.
	        BinaryReader br = new BinaryReader(stream);
	        if(instance.memberGuid == null)
	        instance.memberGuid = new List<ulong>();
	        if(instance.memberName == null)
	        instance.memberName = new List<string>();
	        if(instance.memberLevel == null)
	        instance.memberLevel = new List<int>();
	        if(instance.memberProf == null)
	        instance.memberProf = new List<int>();
	        if(instance.memberHP == null)
	        instance.memberHP = new List<int>();
	        if(instance.memberMaxHP == null)
	        instance.memberMaxHP = new List<int>();
	        if(instance.sceneclass == null)
	        instance.sceneclass = new List<int>();
	        if(instance.sceneinst == null)
	        instance.sceneinst = new List<int>();
	        if(instance.posX == null)
	        instance.posX = new List<float>();
	        if(instance.posZ == null)
	        instance.posZ = new List<float>();
	        if(instance.memberState == null)
	        instance.memberState = new List<int>();
	        if(instance.memberSex == null)
	        instance.memberSex = new List<int>();
	        if(instance.memberBodyId == null)
	        instance.memberBodyId = new List<int>();
	        if(instance.memberFaceId == null)
	        instance.memberFaceId = new List<int>();
	        if(instance.memberWeaponId == null)
	        instance.memberWeaponId = new List<int>();
	        if(instance.memberTalismanId == null)
	        instance.memberTalismanId = new List<int>();
	        if(instance.memberWeaponRefineVisual == null)
	        instance.memberWeaponRefineVisual = new List<int>();
	        if(instance.memberHairId == null)
	        instance.memberHairId = new List<int>();
	        if(instance.memberVipLevel == null)
	        instance.memberVipLevel = new List<int>();
	        if(instance.familyGuid == null)
	        instance.familyGuid = new List<ulong>();
	        if(instance.memberWeaponPolishvisual == null)
	        instance.memberWeaponPolishvisual = new List<int>();
	        if(instance.memberBodyColorVisual == null)
	        instance.memberBodyColorVisual = new List<int>();
	        if(instance.guildStuffFightStuffHigh == null)
	        instance.guildStuffFightStuffHigh = new List<int>();
	        if(instance.guildStuffFightStuffMid == null)
	        instance.guildStuffFightStuffMid = new List<int>();
	        if(instance.guildStuffFightStuffLow == null)
	        instance.guildStuffFightStuffLow = new List<int>();
				// Reads the size prefix written by SerializeLengthDelimited; it is stored as a
				// long so that adding the position below cannot overflow an int.
				long length = ProtocolParser.ReadUInt32(stream);
				// Turns the relative size into an absolute end position; for example, a prefix of
				// 20 read from a one-byte prefix at position 0 leaves Position at 1, so the
				// message ends at 21.
				length += stream.Position;
	        while (true)
	        {
	        	// The bound is checked before each key, so a field that straddles the end is
	        	// detected only after it has been read completely.
	        	if(stream.Position >= length)
	        	{
	        		// Landing exactly on the end is the normal exit; being past it means the last
	        		// field ran over into the following data, which is reported as an error.
	        		if(stream.Position == length)
	        			break;
	        		else
	        			throw new global::System.InvalidOperationException("Read past max limit");
	        	}
	            // Unlike the unbounded reader, running out of bytes before the declared end is an
	            // error, because the prefix promised more data.
	            int b = stream.ReadByte();
	            if (b == -1)
	                throw new EndOfStreamException();
	            // The dispatch below is the same one the unbounded reader uses, so a change to one
	            // field must be copied into all three deserializers and into Serialize.
	            switch (b)
	            {
	                case 8:
	                    instance.teamID = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 16:
	                    instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 24:
	                    instance.minLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 32:
	                    instance.maxLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 40:
	                    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 50:
	                    instance.memberName.Add(ProtocolParser.ReadString(stream));
	                    
	                    break;
	                case 56:
	                    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 64:
	                    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 72:
	                    instance.memberHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 80:
	                    instance.memberMaxHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 88:
	                    instance.sceneclass.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 96:
	                    instance.sceneinst.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 109:
	                    instance.posX.Add(br.ReadSingle());
	                    
	                    break;
	                case 117:
	                    instance.posZ.Add(br.ReadSingle());
	                    
	                    break;
	                case 120:
	                    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                default:
	                    // Multi-byte keys and unexpected wire types take this path, exactly as in
	                    // the unbounded reader.
	                    Key key = ProtocolParser.ReadKey((byte)b, stream);
	                    switch (key.Field)
	                    {
	                        case 0:
	                            // Field number 0 is rejected here as well.
	                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	                        case 16:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberSex.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 17:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 18:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberFaceId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 19:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 20:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberTalismanId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 21:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 22:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberHairId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 23:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberVipLevel.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        // Field 24 keeps its full 64-bit value, as in the other readers.
	                        case 24:
	                            if(key.WireType == Wire.Varint) {
	                                instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 25:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponPolishvisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 26:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyColorVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 27:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffHigh.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 28:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffMid.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 29:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffLow.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        default:
	                            // Unknown fields are skipped, and the skipped bytes still count
	                            // toward the length limit checked at the top of the loop.
	                            ProtocolParser.SkipKey(stream, key);
	                            break;
	                    }
	                    break;
	            }
	        }
	        return instance;
	    }

	    /// <summary>
	    /// Same decoding with a size the caller passes in instead of one read from a prefix, for
	    /// callers that have already read or know the framing themselves.
	    /// </summary>
	    public static GC_TEAM_SYNC_TEAMINFO DeserializeLength(Stream stream, int length, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        // Left undisposed so the caller's stream stays open for whatever comes after this
	        // message.
	        BinaryReader br = new BinaryReader(stream);
	        if(instance.memberGuid == null)
	        instance.memberGuid = new List<ulong>();
	        if(instance.memberName == null)
	        instance.memberName = new List<string>();
	        if(instance.memberLevel == null)
	        instance.memberLevel = new List<int>();
	        if(instance.memberProf == null)
	        instance.memberProf = new List<int>();
	        if(instance.memberHP == null)
	        instance.memberHP = new List<int>();
	        if(instance.memberMaxHP == null)
	        instance.memberMaxHP = new List<int>();
	        if(instance.sceneclass == null)
	        instance.sceneclass = new List<int>();
	        if(instance.sceneinst == null)
	        instance.sceneinst = new List<int>();
	        if(instance.posX == null)
	        instance.posX = new List<float>();
	        if(instance.posZ == null)
	        instance.posZ = new List<float>();
	        if(instance.memberState == null)
	        instance.memberState = new List<int>();
	        if(instance.memberSex == null)
	        instance.memberSex = new List<int>();
	        if(instance.memberBodyId == null)
	        instance.memberBodyId = new List<int>();
	        if(instance.memberFaceId == null)
	        instance.memberFaceId = new List<int>();
	        if(instance.memberWeaponId == null)
	        instance.memberWeaponId = new List<int>();
	        if(instance.memberTalismanId == null)
	        instance.memberTalismanId = new List<int>();
	        if(instance.memberWeaponRefineVisual == null)
	        instance.memberWeaponRefineVisual = new List<int>();
	        if(instance.memberHairId == null)
	        instance.memberHairId = new List<int>();
	        if(instance.memberVipLevel == null)
	        instance.memberVipLevel = new List<int>();
	        if(instance.familyGuid == null)
	        instance.familyGuid = new List<ulong>();
	        if(instance.memberWeaponPolishvisual == null)
	        instance.memberWeaponPolishvisual = new List<int>();
	        if(instance.memberBodyColorVisual == null)
	        instance.memberBodyColorVisual = new List<int>();
	        if(instance.guildStuffFightStuffHigh == null)
	        instance.guildStuffFightStuffHigh = new List<int>();
	        if(instance.guildStuffFightStuffMid == null)
	        instance.guildStuffFightStuffMid = new List<int>();
	        if(instance.guildStuffFightStuffLow == null)
	        instance.guildStuffFightStuffLow = new List<int>();
				// The limit is absolute, measured from where the stream stands on entry; for
				// example, starting at Position 10 with length 30 stops at Position 40.
				long limit = stream.Position + length;
	        while (true)
	        {
	        	// Same end-of-message rule as the prefixed reader: stopping exactly at the limit
	        	// ends the loop, and going past it throws.
	        	if(stream.Position >= limit)
	        	{
	        		if(stream.Position == limit)
	        			break;
	        		else
	        			throw new global::System.InvalidOperationException("Read past max limit");
	        	}
	            // A stream that ends before the limit throws instead of returning a partly filled
	            // instance silently.
	            int b = stream.ReadByte();
	            if (b == -1)
	                throw new EndOfStreamException();
	            // The dispatch matches the other two readers key for key.
	            switch (b)
	            {
	                case 8:
	                    instance.teamID = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 16:
	                    instance.targetId = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 24:
	                    instance.minLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 32:
	                    instance.maxLevel = (int)ProtocolParser.ReadUInt64(stream);
	                    
	                    break;
	                case 40:
	                    instance.memberGuid.Add(ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 50:
	                    instance.memberName.Add(ProtocolParser.ReadString(stream));
	                    
	                    break;
	                case 56:
	                    instance.memberLevel.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 64:
	                    instance.memberProf.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 72:
	                    instance.memberHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 80:
	                    instance.memberMaxHP.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 88:
	                    instance.sceneclass.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 96:
	                    instance.sceneinst.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                case 109:
	                    instance.posX.Add(br.ReadSingle());
	                    
	                    break;
	                case 117:
	                    instance.posZ.Add(br.ReadSingle());
	                    
	                    break;
	                case 120:
	                    instance.memberState.Add((int)ProtocolParser.ReadUInt64(stream));
	                    
	                    break;
	                default:
	                    // Fields 16 to 29 and unknown keys are decoded here, as in the other
	                    // readers.
	                    Key key = ProtocolParser.ReadKey((byte)b, stream);
	                    switch (key.Field)
	                    {
	                        case 0:
	                            // Field 0 stops decoding with an exception in this reader too.
	                            throw new global::System.Exception("Invalid field id: 0, something went wrong in the stream");
	                        case 16:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberSex.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 17:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 18:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberFaceId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 19:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 20:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberTalismanId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 21:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponRefineVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 22:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberHairId.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 23:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberVipLevel.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 24:
	                            if(key.WireType == Wire.Varint) {
	                                instance.familyGuid.Add(ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 25:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberWeaponPolishvisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 26:
	                            if(key.WireType == Wire.Varint) {
	                                instance.memberBodyColorVisual.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 27:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffHigh.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 28:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffMid.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        case 29:
	                            if(key.WireType == Wire.Varint) {
	                                instance.guildStuffFightStuffLow.Add((int)ProtocolParser.ReadUInt64(stream));

	                            }
	                            break;
	                        default:
	                            // Unknown fields are skipped, and the skipped bytes still count
	                            // toward the limit.
	                            ProtocolParser.SkipKey(stream, key);
	                            break;
	                    }
	                    break;
	            }
	        }
	        return instance;
	    }



	    /// <summary>
	    /// Writes the message without any length prefix, fields in ascending number order, straight
	    /// to the caller's stream; the output can be read back by Deserialize or by
	    /// DeserializeLength with its byte count.
	    /// </summary>
	    public static void Serialize(Stream stream, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        // The writer is used only for floats and is left undisposed, since disposing it would
	        // close the caller's stream.
	        BinaryWriter bw = new BinaryWriter(stream);
	        // The four scalars are written whatever their presence flags say, so an untouched
	        // instance still encodes teamID as the bytes 8, 0, and reading it back marks all four
	        // fields present.
	        stream.WriteByte(8);
	        // The int-to-ulong cast sign-extends, so a negative value becomes a large 64-bit
	        // number that the readers narrow back to the same int.
	        ProtocolParser.WriteUInt64(stream, (ulong) instance.teamID);
	        stream.WriteByte(16);
	        ProtocolParser.WriteUInt64(stream, (ulong) instance.targetId);
	        stream.WriteByte(24);
	        ProtocolParser.WriteUInt64(stream, (ulong) instance.minLevel);
	        stream.WriteByte(32);
	        ProtocolParser.WriteUInt64(stream, (ulong) instance.maxLevel);
	        // A null list writes nothing; an empty list also writes nothing, so the two look the
	        // same on the wire.
	        if (instance.memberGuid != null)
	        {
	            // Each element gets its own key (not packed), so memberGuid [5, 7] becomes the
	            // bytes 40, 5, 40, 7.
	            foreach (var item in instance.memberGuid)
	            {
	                stream.WriteByte(40);
	                ProtocolParser.WriteUInt64(stream, item);

	            }
	        }
	        if (instance.memberName != null)
	        {
	            foreach (var item in instance.memberName)
	            {
	                stream.WriteByte(50);
	                // Each string is written as its UTF-8 bytes through WriteBytes, which the
	                // ReadString call in the readers reads back; a null element makes
	                // Encoding.GetBytes throw.
	                ProtocolParser.WriteBytes(stream, global::System.Text.Encoding.UTF8.GetBytes(item));

	            }
	        }
	        if (instance.memberLevel != null)
	        {
	            foreach (var item in instance.memberLevel)
	            {
	                stream.WriteByte(56);
	                // Same sign-extending cast as for the scalars; a level of 5 is written as the
	                // bytes 56, 5.
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberProf != null)
	        {
	            foreach (var item in instance.memberProf)
	            {
	                stream.WriteByte(64);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberHP != null)
	        {
	            foreach (var item in instance.memberHP)
	            {
	                stream.WriteByte(72);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberMaxHP != null)
	        {
	            foreach (var item in instance.memberMaxHP)
	            {
	                stream.WriteByte(80);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.sceneclass != null)
	        {
	            foreach (var item in instance.sceneclass)
	            {
	                stream.WriteByte(88);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.sceneinst != null)
	        {
	            foreach (var item in instance.sceneinst)
	            {
	                stream.WriteByte(96);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.posX != null)
	        {
	            foreach (var item in instance.posX)
	            {
	                stream.WriteByte(109);
	                // Writes the four bytes of the float directly after key byte 109, matching the
	                // ReadSingle on the read side.
	                bw.Write(item);

	            }
	        }
	        if (instance.posZ != null)
	        {
	            foreach (var item in instance.posZ)
	            {
	                stream.WriteByte(117);
	                // Key byte 117 followed by four float bytes, in the same layout as posX.
	                bw.Write(item);

	            }
	        }
	        if (instance.memberState != null)
	        {
	            foreach (var item in instance.memberState)
	            {
	                stream.WriteByte(120);
	                // Key 120 is the last one-byte key that Serialize writes.
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberSex != null)
	        {
	            foreach (var item in instance.memberSex)
	            {
	                // From field 16 on, each key is two bytes, so it is written as a small array
	                // instead of a single WriteByte; the second byte 1 carries the high bits of
	                // the key.
	                stream.Write(new byte[] { 128,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberBodyId != null)
	        {
	            foreach (var item in instance.memberBodyId)
	            {
	                stream.Write(new byte[] { 136,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberFaceId != null)
	        {
	            foreach (var item in instance.memberFaceId)
	            {
	                stream.Write(new byte[] { 144,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberWeaponId != null)
	        {
	            foreach (var item in instance.memberWeaponId)
	            {
	                stream.Write(new byte[] { 152,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberTalismanId != null)
	        {
	            foreach (var item in instance.memberTalismanId)
	            {
	                stream.Write(new byte[] { 160,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberWeaponRefineVisual != null)
	        {
	            foreach (var item in instance.memberWeaponRefineVisual)
	            {
	                stream.Write(new byte[] { 168,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberHairId != null)
	        {
	            foreach (var item in instance.memberHairId)
	            {
	                stream.Write(new byte[] { 176,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberVipLevel != null)
	        {
	            foreach (var item in instance.memberVipLevel)
	            {
	                stream.Write(new byte[] { 184,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.familyGuid != null)
	        {
	            foreach (var item in instance.familyGuid)
	            {
	                stream.Write(new byte[] { 192,1 }, 0, 2);
	                // No cast is needed because the list already holds ulong values, so all 64
	                // bits are kept.
	                ProtocolParser.WriteUInt64(stream, item);

	            }
	        }
	        if (instance.memberWeaponPolishvisual != null)
	        {
	            foreach (var item in instance.memberWeaponPolishvisual)
	            {
	                stream.Write(new byte[] { 200,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.memberBodyColorVisual != null)
	        {
	            foreach (var item in instance.memberBodyColorVisual)
	            {
	                stream.Write(new byte[] { 208,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.guildStuffFightStuffHigh != null)
	        {
	            foreach (var item in instance.guildStuffFightStuffHigh)
	            {
	                stream.Write(new byte[] { 216,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.guildStuffFightStuffMid != null)
	        {
	            foreach (var item in instance.guildStuffFightStuffMid)
	            {
	                stream.Write(new byte[] { 224,1 }, 0, 2);
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	        if (instance.guildStuffFightStuffLow != null)
	        {
	            foreach (var item in instance.guildStuffFightStuffLow)
	            {
	                stream.Write(new byte[] { 232,1 }, 0, 2);
	                // Field 29 is the last field written; nothing marks the end of the message, so
	                // readers find the end from the stream's end or from a length.
	                ProtocolParser.WriteUInt64(stream, (ulong) item);

	            }
	        }
	    }

	    /// <summary>
	    /// Serializes into a memory buffer and returns exactly the bytes written; this is how
	    /// SerializeLengthDelimited learns the size before writing anything.
	    /// </summary>
	    public static byte[] SerializeToBytes(GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        using (var stream = new MemoryStream())
	        {
	            Serialize(stream, instance);
	            // ToArray copies only the written length, not the stream's spare internal
	            // capacity, so the array length is the true message size.
	            return stream.ToArray();
	        }
	    }

	    /// <summary>
	    /// Writes the message preceded by a varint byte count, the framing that
	    /// DeserializeLengthDelimited reads back.
	    /// </summary>
	    public static void SerializeLengthDelimited(Stream stream, GC_TEAM_SYNC_TEAMINFO instance)
	    {
	        // The whole message is encoded first because its length must be known before the
	        // prefix can be written.
	        byte[] buffer = SerializeToBytes(instance);
	        // The prefix is written as a varint, so a 20-byte message costs one extra byte and a
	        // 300-byte message costs two.
	        ProtocolParser.WriteUInt32(stream, (uint) buffer.Length);
	        stream.Write(buffer, 0, buffer.Length);
	    }
		}

	
}
