/*
 * Keeps a client-side copy of one fellow's state, filled from a protobuf `_FELLOW` packet, and
 * derives display and game values from it. It does this by looking up static config rows through
 * `TableManager`, keyed by `DataId`, `Astrology`, `StarLevel`, `Level` or the closeness level.
 * `BuildFromProtoFellow` writes the fields and `IsOnlyChangeExp` compares a new packet with them.
 * Nearly every getter then does a fresh table lookup, with no caching, and falls back to 0, -1,
 * 1.0 or an empty string when the row is missing. The combat value chains `GetAttrByZz` for each
 * of the four attributes with skill factors and the closeness factor. Static helpers answer
 * similar questions for any fellow id or skill id without needing an instance.
 */
using System;
using System.Collections.Generic;

using Games.GlobeDefine;

/// <summary>
/// 灵兽实体
/// </summary>
public class Fellow
{
    /// <summary>
    /// Only `IsCanInStall` reads this flag here. `CleanUp` clears it, and `BuildFromProtoFellow`
    /// leaves it unchanged, so a packet refresh never alters it.
    /// </summary>
    public bool Called
    {
        get { return m_Called; }
        set { m_Called = value; }
    }
    
    //构造函数... 
    public Fellow()
    {
        // The `m_Skills` field initializer runs before this constructor body, so the four-slot
        // array already exists when `CleanUp` loops over it.
        CleanUp();
    }

    /// <summary>
    /// Resets every field to an empty state. With `DataId` at -1, `IsValid` returns false and every
    /// `FellowAttr` getter takes its fallback branch. `Guid` becomes `ulong.MaxValue` and `Level`
    /// starts at 1, not 0.
    /// </summary>
    public void CleanUp()
    {
        m_Called = false;
        m_Guid = ulong.MaxValue;
        m_DataId = -1;
        m_Name = string.Empty;

        m_Exp = 0;
        m_Level = 1;
        m_Astrology = 0;
        m_StarLevel = 0;
        m_GrowthRate = 0.0f;
        m_CloseValue = 0;

        m_Zizhi_Douzhi = 0;
        m_Zizhi_Jianti = 0;
        m_Zizhi_Lingdong = 0;
        m_Zizhi_Zhongxin = 0;

        // -1 marks an empty skill slot. `GetSkillCount` and `GetCombatValue` skip slots holding
        // -1, and this loop runs over whatever length the array currently has.
        for (int i=0;i < m_Skills.Length;i++ )
        {
            m_Skills[i] = -1;
        }
        m_Point_Douzhi = 0;
        m_Point_Jianti = 0;
        m_Point_Lingdong = 0;
        m_Point_Zhongxin = 0;

        m_PayPoint = 0;
        m_nCanTradeTime = 0;

        // -1 in both fields means no illusion. The model getters only switch to the illusion row
        // when neither field is -1.
        m_IllusionID = -1;
        m_IllusionLv = -1;
    }

    public bool IsValid()
    {
        // A negative `DataId` skips the lookup entirely. A non-negative one is valid only if the
        // `FellowAttr` table actually has that row.
        if(m_DataId >= 0)
        {
            //检查是否在配表中存在
            Games.Table.Tab_FellowAttr lineData;
            lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
            if (lineData != null)
            {
                return true;
            }
        }
        return false;
    }

    //根据协议包更新灵兽数据
    public void BuildFromProtoFellow(ProtobufPacket._FELLOW fellow)
    {
        // Copies the packet into the fields but leaves `Called` untouched. Only the illusion
        // fields and the trade time depend on the packet's `has_` flags.
        m_Guid = fellow.guid;
        m_DataId = fellow.dataid;
        m_Name = fellow.name;

        m_Exp = fellow.exp;

        m_Level = fellow.level;
        m_Astrology = fellow.astrology;
        m_StarLevel = fellow.starlevel;
        m_GrowthRate = fellow.growthrate;
        m_CloseValue = fellow.closevalue;

        m_Zizhi_Douzhi = fellow.zzdouzhi;
        m_Zizhi_Jianti = fellow.zzjianti;
        m_Zizhi_Lingdong = fellow.zzlingdong;
        m_Zizhi_Zhongxin = fellow.zzzhongxin;

        // Copies at most the four slots and at most as many ids as the packet carries. If the
        // packet has 2 ids, slots 2 and 3 keep whatever they held before, which is -1 after
        // `CleanUp`.
        for (int i = 0; i < m_Skills.Length && i < fellow.skillid.Count; i++)
        {
            m_Skills[i] = fellow.skillid[i];
        }

        m_Point_Douzhi = fellow.pointdouzhi;
        m_Point_Jianti = fellow.pointjianti;
        m_Point_Zhongxin = fellow.pointzhongxin;
        m_Point_Lingdong = fellow.pointlingdong;

        m_PayPoint = fellow.paypoint;

        // The illusion id and level are overwritten only when the packet marks them present, so
        // values from an earlier packet survive one that omits them.
        if (fellow.has_illusionPetID)
        {
            IllusionID = fellow.illusionPetID;
        }
        if (fellow.has_illusionPetLv)
        {
            IllusionLv = fellow.illusionPetLv;
        }
        // Unlike the illusion fields, a missing trade time resets the field to 0, which makes
        // `GetLeftNoTradeTime` return 0.
        if (fellow.has_cantradetime)
        {
            CanTradeTime = fellow.cantradetime;
        }
        else
        {
            CanTradeTime = 0;
        }
    }

    //判断经验更新是否只是经验值的更新
    public bool IsOnlyChangeExp(ProtobufPacket._FELLOW fellow)
    {
        // Starts at true and clears it on every mismatch without returning early. `Exp`, `Called`
        // and `CanTradeTime` are never compared, so the result is true when only those differ from
        // the packet.
        bool ret = true;
        if (m_Guid != fellow.guid)
            ret = false;
        if (m_DataId != fellow.dataid)
            ret = false;
        if (m_Name != fellow.name)
            ret = false;
        if (m_Level != fellow.level)
            ret = false;
        if (m_Astrology != fellow.astrology)
            ret = false;
        if (m_StarLevel != fellow.starlevel)
            ret = false;
        // Growth rate is a float, so it is compared with a tolerance of 0.001. For example, 1.2345
        // against 1.2348 differs by 0.0003 and counts as equal.
        if (Math.Abs(m_GrowthRate - fellow.growthrate) > 0.001)
            ret = false;
        if (m_CloseValue != fellow.closevalue)
            ret = false;
        if (m_Zizhi_Douzhi != fellow.zzdouzhi)
            ret = false;
        if (m_Zizhi_Jianti != fellow.zzjianti)
            ret = false;
        if (m_Zizhi_Lingdong != fellow.zzlingdong)
            ret = false;
        if (m_Zizhi_Zhongxin != fellow.zzzhongxin)
            ret = false;
        // Only the common prefix is compared. A packet with 2 skill ids never checks slots 2 and
        // 3, so a difference there does not clear the result.
        for (int i = 0; i < m_Skills.Length && i < fellow.skillid.Count; i++)
        {
            if (m_Skills[i] != fellow.skillid[i])
                ret = false;
        }
        if (m_Point_Douzhi != fellow.pointdouzhi)
            ret = false;
        if (m_Point_Jianti != fellow.pointjianti)
            ret = false;
        if (m_Point_Zhongxin != fellow.pointzhongxin)
            ret = false;
        if (m_Point_Lingdong != fellow.pointlingdong)
            ret = false;
        if (m_PayPoint != fellow.paypoint)
            ret = false;

        // Compares against the packet's illusion values directly, without the `has_` checks that
        // `BuildFromProtoFellow` uses before copying them.
        if (m_IllusionID != fellow.illusionPetID || m_IllusionLv != fellow.illusionPetLv)
        {
            ret = false;
        }

        return ret;
    }

    public ulong Guid
    {
        get { return m_Guid; }
        set { m_Guid = value; }
    }

    public int DataId
    {
        get { return m_DataId; }
        set { m_DataId = value; }
    }
    
    public string Name
    {
        get { return m_Name; }
        set { m_Name = value; }
    }
    
    public long Exp
    {
        get { return m_Exp; }
        set { m_Exp = value; }
    }
    
    public int Level
    {
        get { return m_Level; }
        set { m_Level = value; }
    }
    
    public int Astrology
    {
        get { return m_Astrology; }
        set { m_Astrology = value; }
    }
    
    public int StarLevel
    {
        get { return m_StarLevel; }
        set { m_StarLevel = value; }
    }
    
    public float GrowthRate
    {
        get { return m_GrowthRate; }
        set { m_GrowthRate = value; }
    }
    
    public int CloseValue
    {
        get { return m_CloseValue; }
        set { m_CloseValue = value; }
    }
    
    public int Zizhi_Douzhi
    {
        get { return m_Zizhi_Douzhi; }
        set { m_Zizhi_Douzhi = value; }
    }
    
    public int Zizhi_Jianti
    {
        get { return m_Zizhi_Jianti; }
        set { m_Zizhi_Jianti = value; }
    }
    
    public int Zizhi_Zhongxin
    {
        get { return m_Zizhi_Zhongxin; }
        set { m_Zizhi_Zhongxin = value; }
    }
    
    public int Zizhi_Lingdong
    {
        get { return m_Zizhi_Lingdong; }
        set { m_Zizhi_Lingdong = value; }
    }
    
    /// <summary>
    /// The getter hands out the array itself, so writing through it changes this fellow's skills.
    /// The setter may install an array of another length; every loop here is bounded by
    /// `m_Skills.Length`.
    /// </summary>
    public int[] Skills
    {
        get { return m_Skills; }
        set { m_Skills = value; }
    }

    public int PayPoint
    {
        get { return m_PayPoint; }
        set { m_PayPoint = value; }
    }

    public int Point_Douzhi
    {
        get { return m_Point_Douzhi; }
        set { m_Point_Douzhi = value; }
    }
    
    public int Point_Jianti
    {
        get { return m_Point_Jianti; }
        set { m_Point_Jianti = value; }
    }
    
    public int Point_Zhongxin
    {
        get { return m_Point_Zhongxin; }
        set { m_Point_Zhongxin = value; }
    }
    
    public int Point_Lingdong
    {
        get { return m_Point_Lingdong; }
        set { m_Point_Lingdong = value; }
    }

    //获取灵兽幻化宠物ID
    public int IllusionID
    {
        get { return m_IllusionID; }
        set { m_IllusionID = value; }
    }
    
    //获取灵兽幻化宠物等级
    public int IllusionLv
    {
        get { return m_IllusionLv; }
        set { m_IllusionLv = value; }
    }

    /// <summary>
    /// Measured in seconds and compared against `GameManager.ServerAnsiTime` in
    /// `GetLeftNoTradeTime`. A value of 0 or less means no trade restriction.
    /// </summary>
    public long CanTradeTime
    {
        get { return m_nCanTradeTime; }
        set { m_nCanTradeTime = value; }
    }

    //返回灵兽的绝对不能交易时间 单位秒
    public long GetLeftNoTradeTime()
    {
        // Zero or a negative trade time means no restriction, so the method returns 0 without
        // reading the server clock.
        if (CanTradeTime <= 0)
            return 0;

        // Example: a trade time of 5000 and a server time of 4400 give 600 seconds. Once the
        // server time passes the trade time the difference goes negative; it is not clamped at 0.
        return CanTradeTime - GameManager.ServerAnsiTime;
    }

    //动态属性
    //灵兽头像名
    public string GetIcon()
    {
        Games.Table.Tab_FellowAttr lineData;
        // Looked up fresh on every call. A missing row gives an empty icon name, which callers
        // receive as-is.
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.Icon;
        }
        return string.Empty;
    }

    //灵兽头像图集名
    public string GetAtlas()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.Atlas;
        }
        return string.Empty;
    }

    //设置相应icon
    public static void SetIcon(UISprite fellowIconSprite, string atalsName, string iconName)
    {
        // A null sprite is ignored. The sprite is changed only when the atlas name resolves;
        // otherwise it keeps its old atlas and sprite name.
        if (null == fellowIconSprite)
        {
            return;
        }

        UIAtlas atlas = Games.Item.Item.GetAtals(atalsName);
        if (null != atlas)
        {
            fellowIconSprite.atlas = atlas;
            fellowIconSprite.spriteName = iconName;
        }
    }
    /// <summary>
    /// This overload delegates to `Games.Item.Item.SetIcon`, not to the static method above. It
    /// leaves the sprite unchanged when the sprite is null or the `FellowAttr` row is missing.
    /// </summary>
    public void SetIcon(UISprite fellowIconSprite)
    {
        if (null == fellowIconSprite)
        {
            return;
        }

        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData == null)
        {
            return;
        }
        Games.Item.Item.SetIcon(fellowIconSprite, lineData.Atlas, lineData.Icon);
    }
    
    //获取灵兽品质
    public int GetQuality()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.Quality;
        }
        return 0;
    }

    public string GetQualityIcon()
    {
        // The table's quality number is cast to `FellowQuality`, and a missing row gives 0.
        // `LEVEL6` and `LEVEL7` both map to "q5", and any value not listed falls through to "q0".
        switch ((FellowQuality)GetQuality())
        {
            case FellowQuality.LEVEL1: return "q0";
            case FellowQuality.LEVEL2: return "q1";
            case FellowQuality.LEVEL3: return "q2";
            case FellowQuality.LEVEL4: return "q3";
            case FellowQuality.LEVEL5: return "q4";
            case FellowQuality.LEVEL6: return "q5";
            case FellowQuality.LEVEL7: return "q5";
        }
        return "q0";
    }
    
    //获取灵兽召唤等级
    public int GetCallLevel()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.CallLevel;
        }
        return 0;
    }

    //获取灵兽默认名字
    public string GetDefaultName()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.Name;
        }
        return string.Empty;
    }

    //获取灵兽模型ID
    public int GetFakeObjId()
    {
        // Starts from the fellow's own type and star level. Both are replaced by the illusion id
        // and illusion level only when neither illusion field is -1.
        int dataId = m_DataId;

        int starLevel = m_StarLevel;

        if (IllusionID != -1 && m_IllusionLv != -1)
        {
            dataId = IllusionID;
            starLevel = m_IllusionLv;
        }

        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(dataId, 0);
        if (lineData != null)
        {
            // Star level 9 is the cut-over between the two model columns. Example: `DataId` 10 at
            // star 9 with no illusion returns row 10's `NewFakeObjId`, while star 8 returns
            // `FakeObjId`.
            if (starLevel >= 9)
                return lineData.NewFakeObjId;
            else
                return lineData.FakeObjId;
        }
        return -1;
    }

    //获取灵兽变身模型ID
    public int GetChangeModelFakeObjId()
    {
        // With an illusion it behaves like `GetFakeObjId`. Without one it always returns
        // `NewFakeObjId` whatever the star level, and it returns -1 when the row is missing.
        if (IllusionID != -1 && m_IllusionLv != -1)
        {
            Games.Table.Tab_FellowAttr lineData = Games.Table.TableManager.GetFellowAttrByID(IllusionID, 0);
            if (lineData != null)
            {
                if (IllusionLv >= 9)
                    return lineData.NewFakeObjId;
                return lineData.FakeObjId;
            }
        }
        else
        {
            Games.Table.Tab_FellowAttr fellowAttr = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
            if (fellowAttr != null) return fellowAttr.NewFakeObjId;
        }

        return -1;
    }

    public int GetChangeModelId()
    {
        if (IllusionID != -1 && m_IllusionLv != -1)
        {
            // When the illusion level is below 9, the model comes from a different table,
            // `RoleBaseAttr`, keyed by the illusion id. At level 9 or above it comes from
            // `FellowAttr`'s `NewModleId`.
            if (IllusionLv >= 9)
            {
                Games.Table.Tab_FellowAttr lineData = Games.Table.TableManager.GetFellowAttrByID(IllusionID, 0);
                if (lineData != null)
                {
                    return lineData.NewModleId;
                }
            }
            else
            {
                Games.Table.Tab_RoleBaseAttr lineData = Games.Table.TableManager.GetRoleBaseAttrByID(IllusionID, 0);
                if (lineData != null)
                {
                    return lineData.CharModelID;
                }
            }           
        }
        else
        {
            Games.Table.Tab_FellowAttr fellowAttr = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
            // With no illusion, the fellow's own `NewModleId` is returned regardless of star
            // level.
            if (fellowAttr != null) return fellowAttr.NewModleId;
        }

        return -1;
    }
    
    //是否有未开启的模型
    public bool IsNoNewFakeObj()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            // True when both model columns hold the same id. A missing row gives false.
            return lineData.FakeObjId == lineData.NewFakeObjId;
        }
        return false;
    }
    
    //灵兽星座相关操作 获取相应星座的灵兽资质上下限
    //获取斗智资质上限
    public int GetMaxDouzhi()
    {
        Games.Table.Tab_FellowAstrology lineData;
        // This and the following min/max getters read the current astrology's row by `m_Astrology`
        // and return 0 when no such row exists.
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.DouzhiZZMax;
        }
        return 0;
    }

    //获取斗智资质下限
    public int GetMinDouzhi()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.DouzhiZZMin;
        }
        return 0;
    }
    
    //获取剑体资质上限
    public int GetMaxJianti()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.JiantiZZMax;
        }
        return 0;
    }

    //获取剑体资质下限
    public int GetMinJianti()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.JiantiZZMin;
        }
        return 0;
    }
    
    //获取众心资质上限
    public int GetMaxZhongxin()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.ZhongxinZZMax;
        }
        return 0;
    }

    //获取众心资质下限
    public int GetMinZhongxin()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.ZhongxinZZMin;
        }
        return 0;
    }

    //获取灵动资质上限
    public int GetMaxLingdong()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.LingdongZZMax;
        }
        return 0;
    }

    //获取灵动资质下限
    public int GetMinLingdong()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.LingdongZZMin;
        }
        return 0;
    }

    //获取成长率上限
    public float GetMaxGrowth()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            // Growth bounds use the same astrology row and fall back to 0.0f, so callers cannot
            // tell a missing row from a zero bound.
            return lineData.GrowthMax;
        }
        return 0.0f;
    }

    //获取成长率下限
    public float GetMinGrowth()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.GrowthMin;
        }
        return 0.0f;
    }
    
    //是否可以携带
    public bool IsFitForMainPlayer()
    {
        //检查等级匹配
        if (ObjManager.MainPlayer != null && ObjManager.MainPlayer.Level >= GetCallLevel())
        {
            // Reached only when a main player exists and its level is at least the call level. A
            // missing `FellowAttr` row gives a call level of 0, so any main player passes.
            return true;
        }

        return false;
    }

    //战力 = INT(INT(斗智+剑体+众心+灵动))*127.7 * 技能系数（相应技能等级系数的平均值） / 4 * 亲密度系数
    public int GetCombatValue()
    {
        // Each attribute is already an int truncated by `GetAttrByZz`, so the four are summed as
        // ints before any scaling.
        int attachValues = GetAttr_Douzhi() + GetAttr_Jianti() + GetAttr_Zhongxin() + GetAttr_Lingdong();
        float skillFactor = 0.0f;
        // Adds the factors of non-empty slots only. With the default four slots, the later
        // division by 4 equals averaging over all four with empty slots counted as 0.
        for (int i = 0; i < m_Skills.Length; i++)
        {
            if (m_Skills[i] != -1)
            {
                skillFactor += GetSkillCombatFactor(m_Skills[i]);
            }
        }

        // A closeness level with no table row gives a factor of 0, which turns the whole combat
        // value into 0.
        float closeFactor = GetCloseLevelCombatFactor();

        // `127.7` is a double, so the product is computed in double and then truncated toward
        // zero. Example: an attribute sum of 400, skill factors 1.0 + 1.2 = 2.2 and a closeness
        // factor of 1.1 give 400*127.7=51080, *2.2=112376, /4=28094, *1.1=30903.4, returned as
        // 30903.
        int result = (int)(attachValues * 127.7 * skillFactor / 4 * closeFactor);

        return result; 
    }

    //获取相应技能的战力系数
    public float GetSkillCombatFactor(int skillid)
    {
        // An unknown skill id contributes 0 to the skill factor sum.
        Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(skillid, 0);
        if (lineData != null)
        {
            return lineData.CombatFactor;
        }
        return 0.0f;
    }
    
    //获取相应亲密度的战力影响系数
    public float GetCloseLevelCombatFactor()
    {
        // Uses the level derived from the current closeness value by `GetCloseLevel`, not a stored
        // level.
        int closeLevel = GetCloseLevel();
        Games.Table.Tab_FellowCloseLevel lineData = Games.Table.TableManager.GetFellowCloseLevelByID(closeLevel, 0);
        if (lineData != null)
        {
            return lineData.CombatFactor;
        }
        return 0.0f;
    }

    //获取星级属性修正
    public float GetStarLevelAttrRefix()
    {
        Games.Table.Tab_FellowStarLevel lineData;
        // Keyed by the current star level. A missing row returns 1.0, which `GetAttrByZz` turns
        // into a multiplier of 2.0.
        lineData = Games.Table.TableManager.GetFellowStarLevelByID(m_StarLevel, 0);
        if (lineData != null)
        {
            return lineData.RefixRate;
        }
        return 1.0f;
    }

    //根据资质和投点计算属性值
    public int GetAttrByZz(int zzValue, int point)
    {
        int level = m_Level;
        // 获取增益比
        float attackPowerFactor = 1.0f + GetStarLevelAttrRefix();
        // 获取成长系数
        double growValue = 0.2 * level + 49;
        // At level 0, `growValue` is exactly 49, so this factor is 0. At level 100, `growValue` is
        // 69 and the factor is growthRate*(20/69)*125, about 36.23 for a growth rate of 1.0.
        double growFactor = m_GrowthRate * (1 - 49 / growValue) * 125;
        // 获取资质系数
        double zizhiValue = 0.002 * level + 0.5;
        // At level 0 the bracket is 1-0.5/0.5=0. At level 100, `zizhiValue` is 0.7 and the bracket
        // is about 0.2857, so an aptitude of 1000 gives about 100.
        double zizhiFactor = zzValue * (1 - 0.5 / zizhiValue) * 0.35;

        double prop = point; // 投点属性
        // Example at level 100 with growth 1.0, aptitude 1000, 10 points and refix 0.5:
        // (5+36.23+100+10)*1.5 ≈ 226.8. At level 0 only (5+points)*multiplier remains.
        double finalAttr = (5 + growFactor + zizhiFactor + prop) * attackPowerFactor;

        return (int)finalAttr;
    }

    //获取斗智属性
    public int GetAttr_Douzhi()
    {
        // Each of the four attribute getters pairs one aptitude with the points spent on the same
        // attribute.
        int value = GetAttrByZz(Zizhi_Douzhi, Point_Douzhi);
        return value;

    }

    //获取剑体属性
    public int GetAttr_Jianti()
    {
        return GetAttrByZz(Zizhi_Jianti, Point_Jianti);
    }

    //获取众心属性
    public int GetAttr_Zhongxin()
    {
        return GetAttrByZz(Zizhi_Zhongxin, Point_Zhongxin);
    }
    //获取灵动属性
    public int GetAttr_Lingdong()
    {
        return GetAttrByZz(Zizhi_Lingdong, Point_Lingdong);
    }

    //获取进阶需要的灵兽数量
    public int GetStarNeedItemNum()
    {
        Games.Table.Tab_FellowStarLevel lineData;
        // Keyed by the current star level. Returns 0 when that level has no row.
        lineData = Games.Table.TableManager.GetFellowStarLevelByID(StarLevel, 0);
        if (lineData != null)
        {
            return lineData.NeedItemNum;
        }
        return 0;
    }

    //获取进阶需要的银币数
    public int GetStarNeedSilverCoinNum()
    {
        Games.Table.Tab_FellowStarLevel lineData;
        lineData = Games.Table.TableManager.GetFellowStarLevelByID(StarLevel, 0);
        if (lineData != null)
        {
            return lineData.NeedCoinNum;
        }
        return 0;
    }

    public int GetSamsara()
    {
        int nSamsara = 0;
        int nSamsaraLevel = 0;
        // `GetSamsara` keeps the first out value of `Utils.CalcSamsara` and `GetSamsaraLevel`
        // keeps the second. Each recomputes from `Level` on every call.
        Utils.CalcSamsara(Level, ref nSamsara, ref nSamsaraLevel);
        return nSamsara;
    }
    
    public int GetSamsaraLevel()
    {
        int nSamsara = 0;
        int nSamsaraLevel = 0;
        Utils.CalcSamsara(Level, ref nSamsara, ref nSamsaraLevel);
        return nSamsaraLevel;
    }

    //获取灵兽亲密度等级
    public int GetCloseLevel()
    {
        int ret = 0;
        // Keeps the `Id` of the last row, in enumeration order, whose threshold is at or below the
        // closeness value, and 0 if none is. Example: thresholds 0, 100, 300 with `Id`s 1, 2, 3
        // and a closeness value of 150 give 2.
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowCloseLevel>> entry in Games.Table.TableManager.GetFellowCloseLevel())
        {
            if (entry.Value[0].Value <= CloseValue)
                ret = entry.Value[0].Id;
        }
        return ret;
    }

    //获取最大亲密度等级
    public int GetMaxCloseLevel()
    {
        int ret = 0;
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowCloseLevel>> entry in Games.Table.TableManager.GetFellowCloseLevel())
        {
            // Keeps the `Id` of whichever row is enumerated last. Returns 0 for an empty table.
            ret = entry.Value[0].Id;
        }
        return ret;
    }

    public int GetNextCloseLevel()
    {
        // At the maximum level it returns the current level. Otherwise it returns current+1, which
        // names a real row only when `Id`s are consecutive. Example: current 3 and max 5 give 4;
        // current 5 gives 5.
        int currLevel = GetCloseLevel();
        if (currLevel == GetMaxCloseLevel())
        {
            return GetCloseLevel();
        }
        return GetCloseLevel() + 1;
    }

    //相应亲密度等级下的技能升级概率
    public float GetSKillRateByCloseLevel(int closeLevel)
    {
        Games.Table.Tab_FellowCloseLevel lineData;
        lineData = Games.Table.TableManager.GetFellowCloseLevelByID(closeLevel, 0);
        if (lineData != null)
        {
            // Takes the closeness level as an argument rather than using this fellow's own level.
            // Returns 0 when that level has no row.
            return lineData.SkillRate;
        }

        return 0f;
    }

    //获取指定亲密度等级下的亲密度值
    public int GetCloseValueByCloseLevel(int closeLevel)
    {
        Games.Table.Tab_FellowCloseLevel lineData;
        lineData = Games.Table.TableManager.GetFellowCloseLevelByID(closeLevel, 0);
        if (lineData != null)
        {
            // Gives the threshold value stored for the given level, or 0 when there is no row.
            return lineData.Value;
        }

        return 0;
    }

    //灵兽简介
    public string GetCatchDesc()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.CatchDesc;
        }
        return string.Empty;
    }

    //根据灵兽等级返回字符串 几级（带轮回的）
    public string GetLevelStr()
    {
        int nSamsara = 0;
        int nSamsaraLevel = 0;
        Utils.CalcSamsara(Level, ref nSamsara, ref nSamsaraLevel);
        // Chooses between two dictionary keys depending on whether the first `CalcSamsara` value
        // is 0. Both are formatted with the second value.
        if (nSamsara == 0)
        {
            return StrDictionary.GetClientDictionaryString("#{161}", nSamsaraLevel);
        }
        else
        {
            return StrDictionary.GetClientDictionaryString("#{987}", nSamsaraLevel);
        }
    }

    //获取灵兽最大经验，以此为范围设置经验条长度和更新进度显示
    public int GetMaxExp()
    {
        Games.Table.Tab_LevelUp lineData;
        // Keyed by the fellow's current level. A missing row yields 0, so any progress-bar ratio
        // built on this must cope with a zero range.
        lineData = Games.Table.TableManager.GetLevelUpByID(Level, 0);
        if (lineData != null)
        {
            return lineData.FellowExpNeed;
        }
        return 0;
    }

    //获取灵兽星座名字
    public string GetAstrologyName()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            return lineData.Name;
        }
        return string.Empty;
    }

    //获取灵兽的星座类型
    public int GetAstrologyTypeId()
    {
        Games.Table.Tab_FellowAstrology lineData;
        lineData = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (lineData != null)
        {
            // Falls back to -1 rather than 0, unlike the other astrology getters.
            return lineData.Type;
        }
        return -1;
    }
    
    //获取点击灵兽后播放的声音ID
    public int GetSoundId()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.SoundId;
        }
        return 0;
    }
    
    //获取灵兽职业ID
    public int GetClassId()
    {
        Games.Table.Tab_FellowAttr lineData;
        lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            return lineData.ClassId;
        }
        return 0;
    }

    //星级上的模型ID
    static public int GetFellowModleId(int fellowDataId, int starLevel, int fellowIllusionId = -1, int fellowIllusionLv = -1)
    {
        // Static counterpart of the model getters. The default -1 arguments skip the illusion
        // swap. Example: `(10, 3)` reads `RoleBaseAttr` row 10's `CharModelID`, while `(10, 3, 20,
        // 9)` reads `FellowAttr` row 20's `NewModleId`.
        if (fellowIllusionId != -1 && fellowIllusionLv != -1)
        {
            fellowDataId = fellowIllusionId;
            starLevel = fellowIllusionLv;
        }
        if (starLevel >= 9)
        {
            Games.Table.Tab_FellowAttr lineData = Games.Table.TableManager.GetFellowAttrByID(fellowDataId, 0);
            if (lineData != null)
            {
                return lineData.NewModleId;
            }
        }
        else
        {
            Games.Table.Tab_RoleBaseAttr lineData = Games.Table.TableManager.GetRoleBaseAttrByID(fellowDataId, 0);
            if (lineData != null)
            {
                return lineData.CharModelID;
            }
        }
        return -1;
    }

    static public int GetMaxCloseValue()
    {
        int nVal = 0;

        // Ends with the `Value` of the last enumerated closeness row. Returns 0 when the table is
        // empty.
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowCloseLevel>> entry in Games.Table.TableManager.GetFellowCloseLevel())
        {
            nVal = entry.Value[0].Value;
        }
        return nVal;         
    }
    
    //是否可以上架摆摊
    public bool IsCanInStall()
    {
        Games.Table.Tab_FellowAttr lineData = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (lineData != null)
        {
            // Both conditions must hold: the type's stall id is positive and the fellow is not
            // currently called. A missing row gives false.
            return (lineData.StallFellowID > 0 && !Called);
        }
        return false;
    }

    //根据id取灵兽技能id
    public int GetOwnSkillIdByBaseId(int baseId)
    {
        // Returns the first slot whose skill row has the requested `BaseId`. Slots whose lookup
        // yields no row, such as empty ones, are skipped; the method returns -1 when nothing
        // matches.
        for (int i = 0; i < m_Skills.Length; i++ )
        {
            int sId = m_Skills[i];
            Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(sId, 0);
            if (lineData != null)
            {
                if (lineData.BaseId == baseId)
                {
                    return sId;
                }               
            }
        }
        return -1;
    }

    //灵兽技能是否有相同类型
    public bool IsOwnSameBaseSkill(int skillId)
    {
        // An unknown `skillId` returns false without scanning. Otherwise it compares `BaseId`, not
        // the exact id, so a different level of the same base skill also counts.
        Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(skillId, 0);
        if (lineData != null)
        {
            for (int i = 0; i < m_Skills.Length; i++)
            {
                int sId = m_Skills[i];
                Games.Table.Tab_FellowSkill tmplineData = Games.Table.TableManager.GetFellowSkillByID(sId, 0);
                if (tmplineData != null)
                {
                    if (tmplineData.BaseId == lineData.BaseId)
                    {
                        return true;
                    }
                }
            }           
        }
        return false;
    }

    //获取同类型技能的数量
    public int GetSameTypeSkillNum(int skillId)
    {
        // Counts owned skills sharing the given skill's `Type`, including the skill itself if it
        // is already owned. An unknown `skillId` gives 0.
        int num = 0;
        Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(skillId, 0);
        if (lineData != null)
        {
            for (int i = 0; i < m_Skills.Length; i++)
            {
                int sId = m_Skills[i];
                Games.Table.Tab_FellowSkill tmplineData = Games.Table.TableManager.GetFellowSkillByID(sId, 0);
                if (tmplineData != null)
                {
                    if (tmplineData.Type == lineData.Type)
                    {
                        num++;
                    }
                }
            }
        }
        return num;
    }

    //同类型技能是否已经学满
    public bool IsSameTypeSkillFull(int skillId)
    {
        // Example: if two owned skills share the given skill's `Type`, the count is 2 and the type
        // is full; one match is not.
        return GetSameTypeSkillNum(skillId) >= 2;    
    }

    public static float GetTotalMinGrowth(int fellowid)
    {
        // 0 doubles as "no value yet", checked with a small tolerance, so the first row always
        // sets the value. Example: minimums of 0.8, 0.6 and 0.7 give 0.6. With no astrology rows
        // the result stays 0.
        float growth = 0;
        foreach(Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (Math.Abs(growth) < 0.0001f || astrologyLine.GrowthMin < growth)
                    growth = astrologyLine.GrowthMin;
            }
        }

        return growth;
    }

    public static float GetTotalMaxGrowth(int fellowid)
    {
        // Same sentinel as the minimum, but keeps the largest `GrowthMax` among the yielded
        // astrology rows.
        float growth = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (Math.Abs(growth) < 0.0001f || astrologyLine.GrowthMax > growth)
                    growth = astrologyLine.GrowthMax;
            }

        }

        return growth;
    }

    public static int GetTotalMinDouzhi(int fellowid)
    {
        // The integer variants use 0 as the "unset" marker. Example: minimums of 800, 600 and 700
        // give 600; a fellow id with no astrology rows gives 0.
        int douzhi = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (douzhi == 0 || astrologyLine.DouzhiZZMin < douzhi)
                    douzhi = astrologyLine.DouzhiZZMin;
            }
        }

        return douzhi;
    }

    public static int GetTotalMaxDouzhi(int fellowid)
    {
        // The remaining max/min pairs repeat this pattern for their own column, and none of them
        // depend on this instance's state.
        int douzhi = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (douzhi == 0 || astrologyLine.DouzhiZZMax > douzhi)
                    douzhi = astrologyLine.DouzhiZZMax;
            }
        }

        return douzhi;
    }

    public static int GetTotalMinJianti(int fellowid)
    {
        int jianti = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (jianti == 0 || astrologyLine.JiantiZZMin < jianti)
                    jianti = astrologyLine.JiantiZZMin;
            }
        }

        return jianti;
    }

    public static int GetTotalMaxJianti(int fellowid)
    {
        int jianti = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (jianti == 0 || astrologyLine.JiantiZZMax > jianti)
                    jianti = astrologyLine.JiantiZZMax;
            }
        }

        return jianti;
    }

    public static int GetTotalMinZhongxin(int fellowid)
    {
        int zhongxin = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (zhongxin == 0 || astrologyLine.ZhongxinZZMin < zhongxin)
                    zhongxin = astrologyLine.ZhongxinZZMin;
            }
        }

        return zhongxin;
    }

    public static int GetTotalMaxZhongxin(int fellowid)
    {
        int zhongxin = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (zhongxin == 0 || astrologyLine.ZhongxinZZMax > zhongxin)
                    zhongxin = astrologyLine.ZhongxinZZMax;
            }
        }

        return zhongxin;
    }

    public static int GetTotalMinLingdong(int fellowid)
    {
        int lingdong = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (lingdong == 0 || astrologyLine.LingdongZZMin < lingdong)
                    lingdong = astrologyLine.LingdongZZMin;
            }
        }

        return lingdong;
    }

    public static int GetTotalMaxLingdong(int fellowid)
    {
        int lingdong = 0;
        foreach (Games.Table.Tab_FellowAstrology astrologyLine in EnumAllAstrology(fellowid))
        {
            if (astrologyLine != null)
            {
                if (lingdong == 0 || astrologyLine.LingdongZZMax > lingdong)
                    lingdong = astrologyLine.LingdongZZMax;
            }
        }

        return lingdong;
    }

    /// <summary>
    /// A lazy iterator: nothing is looked up until it is enumerated, and each enumeration repeats
    /// the lookups. It yields nothing for an unknown fellow id and never yields null.
    /// </summary>
    public static IEnumerable<Games.Table.Tab_FellowAstrology> EnumAllAstrology(int fellowid)
    {
        Games.Table.Tab_FellowAttr fellowAttrLine = Games.Table.TableManager.GetFellowAttrByID(fellowid, 0);
        if (fellowAttrLine != null)
        {
            // Pairs index i of the astrology list with index i of the weight list, stopping at the
            // shorter of the two.
            for (int i = 0; i < fellowAttrLine.getAstrologyCount() && i < fellowAttrLine.getAstrologyWeightCount(); ++i)
            {
                // Only astrology entries with a positive weight are yielded; entries weighted zero
                // or less are left out.
                if (fellowAttrLine.GetAstrologyWeightbyIndex(i) > 0)
                {
                    int astrologyid = fellowAttrLine.GetAstrologybyIndex(i);
                    Games.Table.Tab_FellowAstrology astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(astrologyid, 0);
                    if (astrologyLine != null)
                        yield return astrologyLine;
                }
            }
        }       
    }
    
    //获取免费加点总投点数
    public int GetTotalAvailablePoint()
    {
        int point = 0;
        // Adds `FreePoint` from rows up to the current level and stops at the first row above it,
        // so the total depends on rows enumerating in ascending `Id`. Example: level 3 with 5 free
        // points per row gives 15; adding 2 paid points and subtracting 10 spent gives 7.
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowPoint>> entry in Games.Table.TableManager.GetFellowPoint())
        {
            if (entry.Value[0].Id <= Level)
                point += entry.Value[0].FreePoint;
            else
                break;
        }

        point += m_PayPoint;
        point -= m_Point_Douzhi;
        point -= m_Point_Jianti;
        point -= m_Point_Zhongxin;
        point -= m_Point_Lingdong;
        return point;
    }
    
    //获取免费加点数（由策划指定的）总数
    public int GetTotalFreePoint()
    {
        // Same walk as `GetTotalAvailablePoint`, but it returns only the free-point total, without
        // paid or spent points.
        int point = 0;
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowPoint>> entry in Games.Table.TableManager.GetFellowPoint())
        {
            if (entry.Value[0].Id <= Level)
                point += entry.Value[0].FreePoint;
            else
                break;
        }
        return point;
    }

    //是否点亮红点
    public bool IsAvailablePointForRedPoint()
    {
        // At level 30 or below the red point stays off even when points are available.
        if (m_Level > 30)
        {
            return GetTotalAvailablePoint() > 0;
        }
        return false;
    }

    //获取付费加点剩余点数
    public int GetLeftPayPoint()
    {
        // Sums the `PayPoint` column up to the current level and subtracts the paid points already
        // held. Example: 6 purchasable points with 2 held leaves 4.
        int point = 0;
        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowPoint>> entry in Games.Table.TableManager.GetFellowPoint())
        {
            if (entry.Value[0].Id <= Level)
                point += entry.Value[0].PayPoint;
            else
                break;
        }

        point -= PayPoint;

        return point;
    }

    //获取推荐加点字典ID
    public int GetPointRecommendDict()
    {
        Games.Table.Tab_FellowAstrology tabAstrology = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (tabAstrology != null)
        {
            return tabAstrology.PointRecommendDict;
        }
        // Returns -1 when the current astrology has no row.
        return -1; 
    }

    /// <summary>
    /// 是否属于同一类型属性的灵兽
    /// </summary>
    /// <returns></returns>
    public bool IsDouzhiMainAttr()
    {
        // Main attribute by astrology `Type`: 1–3 is Douzhi, 4–6 Lingdong, 7–9 Zhongxin and 10–12
        // Jianti. Any other type matches none of the four `Is…MainAttr` checks.
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 1 || astrologyLine.Type == 2 || astrologyLine.Type == 3)
            {
                return true;
            }
        } 
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsJiantiMainAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 10 || astrologyLine.Type == 11 || astrologyLine.Type == 12)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsZhongxinMainAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 7 || astrologyLine.Type == 8 || astrologyLine.Type == 9)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsLingdongMainAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 4 || astrologyLine.Type == 5 || astrologyLine.Type == 6)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsDouzhiAssistAttr()
    {
        // Assist attribute by `Type`: Douzhi for 5, 9, 10; Jianti for 1, 6, 7; Zhongxin for 3, 4,
        // 11; Lingdong for 2, 8, 12. Each of types 1–12 thus gets one assist that differs from its
        // main. Example: type 6 has main Lingdong and assist Jianti.
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 5 || astrologyLine.Type == 9 || astrologyLine.Type == 10)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsJiantiAssistAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 1 || astrologyLine.Type == 6 || astrologyLine.Type == 7)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsZhongxinAssistAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 3 || astrologyLine.Type == 4 || astrologyLine.Type == 11)
            {
                return true;
            }
        }
        return false;
    }

    //是否属于同一类型属性的灵兽
    public bool IsLingdongAssistAttr()
    {
        Games.Table.Tab_FellowAstrology astrologyLine;
        astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(m_Astrology, 0);
        if (astrologyLine != null)
        {
            if (astrologyLine.Type == 2 || astrologyLine.Type == 8 || astrologyLine.Type == 12)
            {
                return true;
            }
        }
        return false;
    }

    //得到主属性的资质
    public int GetMainZzValue()
    {
        // Checks run in a fixed order and each does its own table lookup, so up to four lookups
        // happen per call. A type outside 1–12 or a missing row gives 0.
        if (IsDouzhiMainAttr())
        {
            return m_Zizhi_Douzhi;
        }
        if (IsJiantiMainAttr())
        {
            return m_Zizhi_Jianti;
        }
        if (IsZhongxinMainAttr())
        {
            return m_Zizhi_Zhongxin;
        }
        if (IsLingdongMainAttr())
        {
            return m_Zizhi_Lingdong;
        }

        return 0;
    }
    
    //得到副属性的资质
    public int GetAssistZzValue()
    {
        // Uses the same fixed-order checks with the assist grouping. It returns the matching
        // aptitude field, or 0 when no group matches.
        if (IsDouzhiAssistAttr())
        {
            return m_Zizhi_Douzhi;
        }
        if (IsJiantiAssistAttr())
        {
            return m_Zizhi_Jianti;
        }
        if (IsZhongxinAssistAttr())
        {
            return m_Zizhi_Zhongxin;
        }
        if (IsLingdongAssistAttr())
        {
            return m_Zizhi_Lingdong;
        }

        return 0;
    }


    //得到主属性资质的上限
    public int GetMainZzMaxValue()
    {
        // Returns the current astrology's upper bound for whichever attribute is main, or 0 when
        // none matches.
        if (IsDouzhiMainAttr())
        {
            return GetMaxDouzhi();
        }
        if (IsJiantiMainAttr())
        {
            return GetMaxJianti();
        }
        if (IsZhongxinMainAttr())
        {
            return GetMaxZhongxin();
        }
        if (IsLingdongMainAttr())
        {
            return GetMaxLingdong();
        }

        return 0;
    }

    //得到副属性资质的上限
    public int GetAssistZzMaxValue()
    {
        if (IsDouzhiAssistAttr())
        {
            return GetMaxDouzhi();
        }
        if (IsJiantiAssistAttr())
        {
            return GetMaxJianti();
        }
        if (IsZhongxinAssistAttr())
        {
            return GetMaxZhongxin();
        }
        if (IsLingdongAssistAttr())
        {
            return GetMaxLingdong();
        }

        return 0;
    }
    
    public string GetMainAttrName()
    {
        // When no group matches, it falls back to the same key as the Douzhi case rather than an
        // empty string.
        if (IsDouzhiMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1166}");
        }
        if (IsJiantiMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1167}");
        }
        if (IsZhongxinMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1168}");
        }
        if (IsLingdongMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1169}");
        }

        return StrDictionary.GetClientDictionaryString("#{1166}");
    }


    public string GetAssistAttrName()
    {
        if (IsDouzhiAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1166}");
        }
        if (IsJiantiAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1167}");
        }
        if (IsZhongxinAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1168}");
        }
        if (IsLingdongAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{1169}");
        }

        return StrDictionary.GetClientDictionaryString("#{1166}");
    }

    /// <summary>
    /// Same ordering and Douzhi fallback as the attribute names, but using a separate set of
    /// dictionary keys.
    /// </summary>
    public string GetMainZzName()
    {
        if (IsDouzhiMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8229}");
        }
        if (IsJiantiMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8230}");
        }
        if (IsZhongxinMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8231}");
        }
        if (IsLingdongMainAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8232}");
        }

        return StrDictionary.GetClientDictionaryString("#{8229}");
    }

    public string GetAssistZzName()
    {
        if (IsDouzhiAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8229}");
        }
        if (IsJiantiAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8230}");
        }
        if (IsZhongxinAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8231}");
        }
        if (IsLingdongAssistAttr())
        {
            return StrDictionary.GetClientDictionaryString("#{8232}");
        }

        return StrDictionary.GetClientDictionaryString("#{8229}");
    }

    //是否属于高主属性高成长
    public bool IsHighTrainedValueFellow()
    {
        // Both comparisons are strict: a value equal to the threshold does not count as high.
        if (GetMainZzValue() > GetHighMainZzValue() && m_GrowthRate > GetHighGrowthRateValue())
        {
            return true;
        }
        return false;
    }

    public int GetHighMainZzValue()
    {
        // The thresholds come from the fellow's type row. With the row missing they are 0, so any
        // positive main aptitude and growth rate pass.
        Games.Table.Tab_FellowAttr attr = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (attr != null)
        {
            return attr.MainZzHighValue;
        }
        return 0;
    }
    
    public float GetHighGrowthRateValue()
    {
        Games.Table.Tab_FellowAttr attr = Games.Table.TableManager.GetFellowAttrByID(m_DataId, 0);
        if (attr != null)
        {
            return attr.GrowthRateHighValue;
        }
        return 0.0f;
    }

    public int GetSkillCount()
    {
        int nCount = 0;
        // Counts slots not holding -1, including ids that have no table row.
        for(int i=0; i<m_Skills.Length; ++i)
        {
            if(m_Skills[i] != -1)
            {
                ++nCount;
            }
        }

        return nCount;
    }

    //根据技能ID获取技能名
    public static string GetSkillName(int skillId)
    {
        // Resolves in two steps: `SkillEx` gives a `SkillBaseId`, and that `SkillBase` row holds
        // the name. A miss at either step gives an empty string.
        Games.Table.Tab_SkillEx skillEx = Games.Table.TableManager.GetSkillExByID(skillId, 0);
        if (skillEx != null)
        {
            Games.Table.Tab_SkillBase skillbase = Games.Table.TableManager.GetSkillBaseByID(skillEx.SkillBaseId, 0);
            if (skillbase != null)
            {
                return skillbase.Name;
            }
        }

        return string.Empty;
    }
    
    //根据技能ID获取技能等级
    public static int GetSkillLevel(int skillId)
    {
        Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(skillId, 0);
        if (lineData != null)
        {
            return lineData.Level;
        }

        return 0;
    }

    //获取灵兽类型 普攻灵兽， 防御灵兽， 辅助灵兽， 功能灵兽
    public static string GetFellowTypeString(int fellowId)
    {
        // Uses the first astrology entry of the given fellow type, not any instance's astrology.
        // Its groups match the main-attribute ranges, and it returns an empty string for other
        // types or missing rows.
        Games.Table.Tab_FellowAttr attr = Games.Table.TableManager.GetFellowAttrByID(fellowId, 0);
        if (attr != null)
        {
            Games.Table.Tab_FellowAstrology astrologyLine = Games.Table.TableManager.GetFellowAstrologyByID(attr.GetAstrologybyIndex(0), 0);
            if (astrologyLine != null)
            {
                if (astrologyLine.Type == 1 || astrologyLine.Type == 2 || astrologyLine.Type == 3)
                {
                    return StrDictionary.GetClientDictionaryString("#{6291}");
                }
                if (astrologyLine.Type == 10 || astrologyLine.Type == 11 || astrologyLine.Type == 12)
                {
                    return StrDictionary.GetClientDictionaryString("#{6292}");
                }
                if (astrologyLine.Type == 4 || astrologyLine.Type == 5 || astrologyLine.Type == 6)
                {
                    return StrDictionary.GetClientDictionaryString("#{6293}");
                }
                if (astrologyLine.Type == 7 || astrologyLine.Type == 8 || astrologyLine.Type == 9)
                {
                    return StrDictionary.GetClientDictionaryString("#{6294}");
                }
            }
        }

        return string.Empty;
    }

    //获取灵兽新技能的id
    public static int GetFellowNextSkillId(int skillId)
    {
        // Scans the whole skill table and returns the first row with the same `BaseId` and a level
        // one higher. It returns -1 for an unknown skill or when no higher level exists.
        Games.Table.Tab_FellowSkill lineData = Games.Table.TableManager.GetFellowSkillByID(skillId, 0);
        if (lineData == null)
        {
            return -1;
        }

        foreach (KeyValuePair<int, List<Games.Table.Tab_FellowSkill>> entry in Games.Table.TableManager.GetFellowSkill())
        {
            if (entry.Value[0] != null && entry.Value[0].BaseId == lineData.BaseId && entry.Value[0].Level == lineData.Level + 1)
            {
                return entry.Value[0].Id;
            }
        }

        return -1;
    }

    private bool m_Called;
    //灵兽的实体ID
    private ulong m_Guid;

    private int m_DataId = -1;		//类型编号
    private string m_Name;		    //名称
    private long m_Exp;             //灵兽当前经验

    private int m_Level;		    //等级
    private int m_Astrology;	    //星座
    private int m_StarLevel;	    //星级
    private float m_GrowthRate;		//成长率	
    private int m_CloseValue;		//亲密度

    private int m_Zizhi_Douzhi;		//斗智
    private int m_Zizhi_Jianti;		//剑体
    private int m_Zizhi_Lingdong;	//灵动
    private int m_Zizhi_Zhongxin;	//众心
    /// <summary>
    /// Four fixed slots where -1 means empty. `BuildFromProtoFellow` fills them from the packet
    /// without resizing the array.
    /// </summary>
    private int[] m_Skills = new int[4];	    //拥有技能
    /// <summary>
    /// Paid points already held. `GetTotalAvailablePoint` adds them and `GetLeftPayPoint` subtracts
    /// them.
    /// </summary>
    private int m_PayPoint = 0;		// 付费加点数
    private int m_Point_Douzhi;		//加点：斗智
    private int m_Point_Jianti;		//加点：剑体
    private int m_Point_Zhongxin;	//加点：众心
    private int m_Point_Lingdong;	//加点：灵动

    /// <summary>
    /// Both illusion fields must be non-negative, meaning neither is -1, before any model getter
    /// uses the illusion id and level instead of the fellow's own type and star level.
    /// </summary>
    private int m_IllusionID;       //灵兽幻化宠物ID
    private int m_IllusionLv;       //灵兽幻化宠物等级

    private long m_nCanTradeTime;   //单位为秒
}
