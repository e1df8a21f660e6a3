/*
 * Models a soul body as an id and six attribute slots, fills it from the server's _SOULBODY
 * message, and uses the configuration tables to work out its stat totals, combat value, set
 * bonuses and display strings. Each slot has an active flag, a level, a fixed main value, an
 * assist type and an assist value. The main attribute type of slot i comes from the Tab_SoulBody
 * row, not from the slot. Set bonuses are checked at levels 10 to 60 in steps of 10.
 * GetSetAttrChoose counts the active slots at or above a level and picks a Tab_SoulBodySetAttr
 * row, and both totals walk those six levels. The display helpers all depend on the number of
 * active slots.
 */
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.Table;
using Games.LogicObj;
using ProtobufPacket;

/// <summary>
/// 魂魄数据
/// </summary>
public class SoulBody //魂魄
{
    private int	            m_Id; //id为-1代表没有数据
    private bool            m_IsActive;
    /// <summary>
    /// Holds six slots after CleanUp. The Attrs setter can swap in an array of another length;
    /// CopyFrom and BuildFromProtoSoulBody then stop at the shorter of the two.
    /// </summary>
    private SoulBodyAttr[]  m_Attrs;

    public SoulBody()
    {
        // A new object starts empty, with id -1 and six reset slots.
        CleanUp();
    }

    public bool IsValid()
    {
        return ( m_Id != -1 );
    }

    public void CleanUp()
    {
        m_Id = -1;
        m_IsActive = false;
        // Allocates a fresh array, so an array obtained earlier through Attrs no longer reflects
        // this object.
        m_Attrs = new SoulBodyAttr[6];
        for( int i = 0; i < m_Attrs.Length; ++i )
        {
            m_Attrs[i] = new SoulBodyAttr();
            // The slot constructor sets nothing, so this call is what puts AssistAttrType at -1.
            m_Attrs[i].CleanUp();
        }
    }

    public void CopyFrom( SoulBody soulbody )
    {
        if( soulbody == null )
        {
            return;
        }

        m_Id = soulbody.Id;
        m_IsActive = soulbody.IsActive;
        // Copies values into this object's own slot objects instead of sharing the source's. Slots
        // beyond the shorter array keep their previous values.
        for( int i = 0; i < m_Attrs.Length && i < soulbody.Attrs.Length; ++i )
        {
            m_Attrs[i].CopyFrom( soulbody.Attrs[i] );
        }
    }

    /// <summary>
    /// Slots past the message's attr count keep their previous values.
    /// </summary>
    public void BuildFromProtoSoulBody( ProtobufPacket._SOULBODY soulBody )
    {
        m_Id = soulBody.id;
        m_IsActive = soulBody.isactive;
        for( int i = 0; i < soulBody.attr.Count && i < m_Attrs.Length; ++i )
        {
            m_Attrs[i].IsActive = soulBody.attr[i].isactive;
            m_Attrs[i].Level = soulBody.attr[i].level;
            m_Attrs[i].MainAttrValue = soulBody.attr[i].mainattrvalue;
            m_Attrs[i].AssistAttrType = soulBody.attr[i].assistattrtype;
            m_Attrs[i].AssistAttrValue = soulBody.attr[i].assistattrvalue;
        }
    }

    //获得战斗属性值
    public int GetCombatAttrValue( int nAttrType )
    {
        // Sums one attribute type across the slots and the set bonuses. Returns 0 when the id has
        // no Tab_SoulBody row.
        Tab_SoulBody tSoulbody = TableManager.GetSoulBodyByID( m_Id, 0 );
        if( tSoulbody == null )
        {
            return 0;
        }
        int nAttrValue = 0;
        //魂魄的属性值
        for( int i = 0; i < m_Attrs.Length; ++i )
        {
            if( m_Attrs[i].IsActive == false )
            {
                continue;
            }
            // The level row feeds both the main and the assist amount of a slot. A slot whose
            // level has no row adds nothing, not even its fixed values.
            Tab_SoulBodyAttrLevel tSoulbodyAttrLevel = TableManager.GetSoulBodyAttrLevelByID( m_Attrs[i].Level, 0 );
            if( tSoulbodyAttrLevel == null )
            {
                continue;
            }
            // A slot can match both as main and as assist, and then both amounts are added. E.g.
            // slot 0 with main type ATTACK, a level row Attack of 50 and a MainAttrValue of 20
            // adds 70 for ATTACK.
            if( tSoulbody.GetMainAttrTypebyIndex( i ) == nAttrType )
            {//主属性
                //等级属性
                nAttrValue += SoulBodyTool.GetAttrLevelValue( tSoulbodyAttrLevel, nAttrType );
                //固定属性
                nAttrValue += m_Attrs[i].MainAttrValue;
            }
            if( m_Attrs[i].AssistAttrType == nAttrType )
            {//副属性
                //等级属性
                nAttrValue += SoulBodyTool.GetAttrLevelValue( tSoulbodyAttrLevel, nAttrType );
                //副属性
                nAttrValue += m_Attrs[i].AssistAttrValue;
            }
        }// for

        //魂魄阵法的属性值
        for( int i = 0; i < 6; ++i )
        {
            // Levels 10, 20 and so on up to 60. Each level adds at most one bonus, and only when
            // the chosen row is active and of the requested type.
            int nSetAttrLevel = 10 * ( i + 1 );
            Tab_SoulBodySetAttr tChooseSetAttr = null;
            bool bActive = false;
            SoulBodyTool.GetSetAttrChoose( this, nSetAttrLevel, ref tChooseSetAttr, ref bActive );
            if( tChooseSetAttr != null && bActive )
            {
                if( tChooseSetAttr.AttrType == nAttrType )
                {
                    nAttrValue += tChooseSetAttr.AttrValue;
                }
            }
        }

        return nAttrValue;
    }

    public bool IsActive {get{return m_IsActive;} set{ m_IsActive = value;} }
    public int Id { get { return m_Id; } set { m_Id = value; } }

    public SoulBodyAttr[] Attrs { get { return m_Attrs; } set { m_Attrs = value; } }
}

/// <summary>
/// 魂魄属性(魂魄属性结构)
/// </summary>
public class SoulBodyAttr //魂魄属性
{
    private bool        m_IsActive;
    private int         m_Level;
    private int         m_MainAttrValue;
    private int         m_AssistAttrType;
    private int         m_AssistAttrValue;

    public SoulBodyAttr()
    {
    }

    /// <summary>
    /// Sets the reset state. AssistAttrType -1 marks an empty assist, so it never equals a
    /// requested type of 0 or above in GetCombatAttrValue.
    /// </summary>
    public void CleanUp()
    {
        m_IsActive = false;
        m_Level = 0;
        m_MainAttrValue = 0;
        m_AssistAttrType = -1;
        m_AssistAttrValue = 0;
    }

    public void CopyFrom( SoulBodyAttr attr )
    {
        if( attr == null )
        {
            return;
        }

        m_IsActive = attr.IsActive;
        m_Level = attr.Level;
        m_MainAttrValue = attr.MainAttrValue;
        m_AssistAttrType = attr.AssistAttrType;
        m_AssistAttrValue = attr.AssistAttrValue;
    }

    //激活
    public bool IsActive { get { return m_IsActive; } set { m_IsActive = value; } }
    //等级
    public int Level { get { return m_Level; } set { m_Level = value; } }
    //主属性
    public int MainAttrValue { get { return m_MainAttrValue; } set { m_MainAttrValue = value; } }
    //副属性
    public int AssistAttrType { get { return m_AssistAttrType; } set { m_AssistAttrType = value; } }
    //副属性
    public int AssistAttrValue { get { return m_AssistAttrValue; } set { m_AssistAttrValue = value; } }
}

/// <summary>
/// 魂魄小工具
/// </summary>
public class SoulBodyTool
{
    public SoulBodyTool()
    {
    }

    //返回值，指定的属性类型的等级属性值
    public static int GetAttrLevelValue( Tab_SoulBodyAttrLevel tAttrLevel, int nAttrType )
    {
        // Returns the column of the level row that matches the combat attribute type. A null row
        // or a type with no case here gives 0.
        if( tAttrLevel == null )
        {
            return 0;
        }

        switch( (COMBATATTRTYPE)nAttrType )
        {
            case COMBATATTRTYPE.MAXHP:
                {
                    return tAttrLevel.MaxHp;
                }
            case COMBATATTRTYPE.MAXMP:
                {
                    return tAttrLevel.MaxMP;   
                }
            case COMBATATTRTYPE.MAXXP:
                {
                    return tAttrLevel.MaxXP;    
                }
            case COMBATATTRTYPE.HPRECOVER:
                {
                    return tAttrLevel.HpRecover;  
                }
            case COMBATATTRTYPE.MPRECOVER:
                {
                    return tAttrLevel.MpRecover;  
                }
            case COMBATATTRTYPE.ATTACK:
                {
                    return tAttrLevel.Attack;   
                } 
            case COMBATATTRTYPE.DEFENSE:
                {
                    return tAttrLevel.Defense;    
                }
            case COMBATATTRTYPE.HIT:
                {
                    return tAttrLevel.Hit;    
                }
            case COMBATATTRTYPE.DODGE:
                {
                    return tAttrLevel.Dodge;    
                }
            case COMBATATTRTYPE.CRITICAL:
                {
                    return tAttrLevel.Critical;  
                }
            case COMBATATTRTYPE.DECRITICAL:
                {
                    return tAttrLevel.DeCritical; 
                }
            case COMBATATTRTYPE.CRIDAMAGEADD:
                {
                    return tAttrLevel.CritDamageAdd;  
                }
            case COMBATATTRTYPE.CRIDAMAGEDEC:
                {
                    return tAttrLevel.CritDamageDec;  
                }
            case COMBATATTRTYPE.DAMAGEINCVALUE:
                {
                    return tAttrLevel.DamageIncValue;  
                }
            case COMBATATTRTYPE.DAMAGEDECVALUE:
                {
                    return tAttrLevel.DamageDecValue;    
                }
            case COMBATATTRTYPE.ATTACKSPEED:
                {
                    return tAttrLevel.AttackSpeed;  
                }
            case COMBATATTRTYPE.MOVESPEED:
                {
                    return tAttrLevel.MoveSpeed;  
                }
            case COMBATATTRTYPE.DIZZYATTACK:
                {
                    return tAttrLevel.DizzyAttack;  
                }
            case COMBATATTRTYPE.CHARMATTACK:
                {
                    return tAttrLevel.CharmAttack;  
                }
            case COMBATATTRTYPE.LETHARGYATTACK:
                {
                    return tAttrLevel.LethargyAttack; 
                }
            case COMBATATTRTYPE.HALTATTCAK:
                {
                    return tAttrLevel.HaltAttack; 
                }
            case COMBATATTRTYPE.WEAKATTACK:
                {
                    return tAttrLevel.WeakAttack; 
                }
            case COMBATATTRTYPE.DIZZYDEF:
                {
                    return tAttrLevel.DizzyDef; 
                }
            case COMBATATTRTYPE.CHARMDEF:
                {
                    return tAttrLevel.CharmDef; 
                }
            case COMBATATTRTYPE.LETHARGYDEF:
                {
                    return tAttrLevel.LethargyDef; 
                }
            case COMBATATTRTYPE.HALTDEF:
                {
                    return tAttrLevel.HaltDef; 
                }
            case COMBATATTRTYPE.WEAKDEF:
                {
                    return tAttrLevel.WeakDef; 
                }
            case COMBATATTRTYPE.ALLDEBUFFATTACK:
                {
                    return tAttrLevel.AllDebuffAttack; 
                }
            case COMBATATTRTYPE.ALLDEBUFFDEF:
                {
                    return tAttrLevel.AllDebuffDef; 
                }
            default:
                {
                    return 0;
                }
        }
    }
    
    //返回值，魂魄已激活属性的数量(0-6)
    public static int GetSoulBodyActiveAttrCount( SoulBody soulbody )
    {
        // A null soul body counts as 0, and null slots are skipped.
        if( soulbody == null )
        {
            return 0;
        }
        int nActiveAttrCount = 0;
        for( int i = 0; i < soulbody.Attrs.Length; ++i )
        {
            if( soulbody.Attrs[i] != null && soulbody.Attrs[i].IsActive )
            {//激活的魂魄属性
                nActiveAttrCount++;
            }
        }
        return nActiveAttrCount;
    }

    //返回值，魂魄名字
    public static string GetSoulBodyName( SoulBody soulbody )
    {
        // Fewer than two active slots give an empty name, and counts 2 and 3 share the same
        // dictionary key.
        int nActiveAttrCount = GetSoulBodyActiveAttrCount( soulbody );
        switch( nActiveAttrCount )
        {
            case 2:
                return "#{8492}"; //少阴魂魂魄
            case 3:
                return "#{8492}";//少阴魂魂魄
            case 4:
                return "#{8493}";//太阳魂魂魄
            case 5:
                return "#{8494}";//太阴魂魂魄
            case 6:
                return "#{8495}";//少阳魂魂魄
            default:
                return string.Empty;
        }
    }

    //返回值，魂魄品质(名字)
    public static string GetSoulBodyQualityDic( SoulBody soulbody )
    {
        // Each count from 2 to 6 maps to its own quality key, and any other count gives an empty
        // string.
        int nActiveAttrCount = GetSoulBodyActiveAttrCount( soulbody );
        switch( nActiveAttrCount )
        {
            case 2:
                return "#{8670}";//普通
            case 3:
                return "#{8671}";//不凡
            case 4:
                return "#{8672}";//稀有
            case 5:
                return "#{8673}";//卓越
            case 6:
                return "#{8674}";//神话
            default:
                return string.Empty;
        }
    }

    //返回值，魂魄的Icon，和品质完全一样
    public static string GetSoulBodyIcon( SoulBody soulbody )
    {
        // Uses the same count mapping as the quality helpers, but returns a sprite name; e.g. 4
        // active slots give "yuanying03".
        int nActiveAttrCount = GetSoulBodyActiveAttrCount( soulbody );
        switch( nActiveAttrCount )
        {
            case 2:
                return "yuanying01";
            case 3:
                return "yuanying02";
            case 4:
                return "yuanying03";
            case 5:
                return "yuanying04";
            case 6:
                return "yuanying05";

            default:
                return string.Empty;
        }
    }

    //返回值，魂魄的品质Icon(名字) 
    public static string GetSoulBodyQualityIcon( SoulBody soulbody )
    {
        // E.g. 2 active slots give "q1" and 6 give "q5", and any other count gives an empty
        // string.
        int nActiveAttrCount = GetSoulBodyActiveAttrCount( soulbody );
        switch( nActiveAttrCount )
        {
            case 2:
                return "q1";
            case 3:
                return "q2";
            case 4:
                return "q3";
            case 5:
                return "q4";
            case 6:
                return "q5";
            default:
                return string.Empty;
        }
    }

    //返回值，魂魄的品质颜色
    public static string GetSoulBodyQualityColor( SoulBody soulbody )
    {
        // Returns a bracketed color code for each count from 2 to 6, and an empty string
        // otherwise.
        int nActiveAttrCount = GetSoulBodyActiveAttrCount( soulbody );
        switch( nActiveAttrCount )
        {
            case 2:
                return "[2AFF00]";
            case 3:
                return "[0060FF]";
            case 4:
                return "[CC00FF]";
            case 5:
                return "[E35609]";
            case 6:
                return "[CB2626]";
            default:
                return string.Empty;
        }
    }

    //参数，nSetAttrLevel = 10,20,30,40,50,60
    //参数，tChooseSetAttr输出使用的阵法属性项目
    //参数，bActive输出使用的阵法属性项目是否激活
    public static void GetSetAttrChoose( SoulBody soulbody, int nSetAttrLevel, ref Tab_SoulBodySetAttr tChooseSetAttr, ref bool bActive )
    {
        // Both outputs are reset first, so callers see null and false when soulbody is null or no
        // row exists at this level.
        tChooseSetAttr = null;
        bActive = false;
        if( soulbody == null )
        {
            return;
        }
        // Counts the active slots whose level reaches nSetAttrLevel; e.g. active slots at levels
        // 25, 15 and 40 give 2 for level 20.
        int nSetAttrNum = 0;
        for( int i = 0; i < soulbody.Attrs.Length; ++i )
        {
            if( soulbody.Attrs[i] != null && soulbody.Attrs[i].IsActive && soulbody.Attrs[i].Level >= nSetAttrLevel )
            {//激活的魂魄属性，如果该属性的等级符合该阵法的等级要求，则符合该阵法的数目+1
                nSetAttrNum++;
            }								 
        }

        foreach( KeyValuePair<int,List<Tab_SoulBodySetAttr>> kvp in TableManager.GetSoulBodySetAttr() )
        {
            if( kvp.Value == null || kvp.Value.Count < 1 )
            {
                continue;
            }
            Tab_SoulBodySetAttr tSetAttr = kvp.Value[0];
            if( tSetAttr == null )
            {
                continue;
            }
            // The break assumes the table lists rows in ascending Level order; a lower-level row
            // placed after a higher one would never be reached.
            if( tSetAttr.Level < nSetAttrLevel )
            {
                continue;
            }
            if( tSetAttr.Level > nSetAttrLevel )
            {
                break;
            }
            //到这里为此，tSetAttr.Level == nSetAttrLevel

            if( tChooseSetAttr == null )
            {//第一个数据库中的项目
                // The first row at this level stays as an inactive choice when no row's Num is
                // met.
                tChooseSetAttr = tSetAttr;
            }

            // Each met row overwrites the choice, so the last met row in table order wins; e.g.
            // rows with Num 2, 4 and 6 and a count of 5 pick the Num 4 row.
            if( nSetAttrNum >= tSetAttr.Num )
            {
                tChooseSetAttr = tSetAttr;
                bActive = true;
            }
        }

    }

    //返回值，tSetAttr的下一个阵法数据库中的项目
    public static Tab_SoulBodySetAttr GetNextSoulBodySetAttr( Tab_SoulBodySetAttr tSetAttr )
    {
        // Returns the first row in table order at the same level with a larger Num than tSetAttr.
        // It returns null for a null input or when no such row follows; e.g. after a Num 2 row it
        // returns the next listed row with Num above 2.
        if( tSetAttr == null )
        {
            return null;
        }

        foreach( KeyValuePair<int, List<Tab_SoulBodySetAttr>> kvp in TableManager.GetSoulBodySetAttr() )
        {
            if( kvp.Value == null || kvp.Value.Count < 1 )
            {
                continue;
            }
            Tab_SoulBodySetAttr tIterSetAttr = kvp.Value[0];
            if( tIterSetAttr == null )
            {
                continue;
            }
            if( tIterSetAttr.Level < tSetAttr.Level )
            {
                continue;
            }
            if( tIterSetAttr.Level > tSetAttr.Level )
            {
                break;
            }
            //到这里为此，tIterSetAttr.Level == tSetAttr.Level
            if (tIterSetAttr.Level == tSetAttr.Level && tIterSetAttr.Num > tSetAttr.Num)
            {
                return tIterSetAttr;
            }
        }
        return null;
    }

    //返回值，魂魄属性名字
    public static string GetSoulBodyAttrName( int nAttrIndex )
    {
        // Indexes outside GlobeVar.SOULBODY_ATTRNAME give an empty string; otherwise the stored
        // key is looked up in the client dictionary.
        if( nAttrIndex < 0 || nAttrIndex >= GlobeVar.SOULBODY_ATTRNAME.Length )
        {
            return string.Empty;
        }
        return StrDictionary.GetClientDictionaryString( GlobeVar.SOULBODY_ATTRNAME[nAttrIndex] );
    }

    /// <summary>
    /// 计算魂魄战力
    /// </summary>
    /// <param name="soulbody"></param>
    /// <returns>战力值</returns>
    public static int GetSoulBodyCombatValue( SoulBody soulbody, int profession)
    {
        // Each amount is converted to combat value through Obj_Char.CalculateCombatValueByAttrType
        // for the given profession, and the results are summed as a float.
        if (soulbody == null)
        {
            return 0;
        }

        Tab_SoulBody tSoulbody = TableManager.GetSoulBodyByID(soulbody.Id, 0);
        if (tSoulbody == null)
        {
            return 0;
        }

        float attrValue = 0;
        //魂魄的属性值
        for (int i = 0; i < soulbody.Attrs.Length; ++i)
        {
            if (soulbody.Attrs[i].IsActive == false)
            {
                continue;
            }

            Tab_SoulBodyAttrLevel tSoulbodyAttrLevel = TableManager.GetSoulBodyAttrLevelByID(soulbody.Attrs[i].Level, 0);
            if (tSoulbodyAttrLevel == null)
            {
                continue;
            }

            // Unlike GetCombatAttrValue, this counts the main and assist amounts of every active
            // slot whatever their type. The main type comes from the Tab_SoulBody row.
            int main_attr_type = tSoulbody.GetMainAttrTypebyIndex(i);

            //主属性
                        //等级属性
            int main_attr_value = SoulBodyTool.GetAttrLevelValue(tSoulbodyAttrLevel, main_attr_type);
            attrValue += Obj_Char.CalculateCombatValueByAttrType(main_attr_type, main_attr_value, profession);
            //固定属性
            int soulbody_main_attr_value = soulbody.Attrs[i].MainAttrValue;
            attrValue += Obj_Char.CalculateCombatValueByAttrType(main_attr_type, soulbody_main_attr_value, profession);

            //副属性
            int assist_attr_type = soulbody.Attrs[i].AssistAttrType;
                        //等级属性
            int assist_attr_value = SoulBodyTool.GetAttrLevelValue(tSoulbodyAttrLevel, assist_attr_type);
            attrValue += Obj_Char.CalculateCombatValueByAttrType(assist_attr_type, assist_attr_value, profession);

                        //副属性
            int soulbody_assist_attr_value = soulbody.Attrs[i].AssistAttrValue;
            attrValue += Obj_Char.CalculateCombatValueByAttrType(assist_attr_type, soulbody_assist_attr_value, profession);
        }// for

        //魂魄阵法的属性值
        for (int i = 0; i < 6; ++i)
        {
            // Each of the six levels adds its chosen bonus only when it is active, so an inactive
            // choice adds nothing.
            int nSetAttrLevel = 10 * (i + 1);
            Tab_SoulBodySetAttr tChooseSetAttr = null;
            bool bActive = false;
            SoulBodyTool.GetSetAttrChoose(soulbody, nSetAttrLevel, ref tChooseSetAttr, ref bActive);
            if (tChooseSetAttr != null && bActive)
            {
                attrValue += Obj_Char.CalculateCombatValueByAttrType(tChooseSetAttr.AttrType, tChooseSetAttr.AttrValue, profession);
            }
        }
        // The cast drops the fraction; e.g. a sum of 152.8 returns 152.
        return (int)attrValue;
    }
}
