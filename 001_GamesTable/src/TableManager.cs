/*
 * Rebuilds typed in-memory lookups for a set of game configuration tables, with one static method
 * per table. Each method first empties its own static store. It then has the matching row type
 * load the table into a scratch map from integer key to a list of untyped rows, casts every row to
 * that type, and stores a fresh typed list under the same key. A method returns false as soon as
 * loading fails and true otherwise. The methods share no state with each other, so they can run in
 * any order, and calling one again replaces that table's earlier contents.
 */
using System.Collections.Generic;

namespace Games.Table
{
 /// <summary>
 /// 表格数据管理器
 /// </summary>
 public partial class TableManager
 {
  /// <summary>
  /// 读取伙伴技能配置表信息。
  /// </summary>
  public static bool InitTable_FellowSkill ()
  {
   // Clearing before the load means a reload never mixes old and new rows. It also means a failed
   // load leaves this store empty rather than holding the previous data.
   g_FellowSkill.Clear ();
   // Scratch map filled by LoadTable, in which each int key maps to every row loaded under that
   // key, still typed as object.
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   // On false nothing is copied, so callers must check the result; the store stays empty after the
   // earlier Clear.
   if (!Tab_FellowSkill.LoadTable (temp))
   {
    return false;
   }
   // Example: if temp holds key 3 with rows a and b, the store ends up with key 3 mapped to a new
   // two-element list [a, b], in the same order.
   foreach (var subDic in temp)
   {
    List<Tab_FellowSkill> subList = new List<Tab_FellowSkill>();
    foreach (var objInfo in subDic.Value)
    {
     // The explicit cast from object throws InvalidCastException if LoadTable put in a row of
     // another type; a null row passes the cast and is stored as null.
     subList.Add((Tab_FellowSkill)objInfo);
    }
    // Keys come from a dictionary, so each is added at most once per call, and the earlier Clear
    // keeps leftovers from a previous call from colliding.
    g_FellowSkill.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取伙伴技能替换表信息。
  /// </summary>
  public static bool InitTable_FellowSkillReplace ()
  {
   // Same clear-then-load sequence as the fellow skill table; this store is only touched here, so
   // it does not depend on any other table having been loaded.
   g_FellowSkillReplace.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_FellowSkillReplace.LoadTable (temp))
   {
    // Returning here leaves the replacement store empty until this method is called again and
    // succeeds.
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_FellowSkillReplace> subList = new List<Tab_FellowSkillReplace>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_FellowSkillReplace)objInfo);
    }
    g_FellowSkillReplace.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取伙伴升星表信息。
  /// </summary>
  public static bool InitTable_FellowStarLevel ()
  {
   g_FellowStarLevel.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_FellowStarLevel.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    // A new list is built per key instead of reusing temp's list, because the stored list has to
    // be typed as Tab_FellowStarLevel rather than object.
    List<Tab_FellowStarLevel> subList = new List<Tab_FellowStarLevel>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_FellowStarLevel)objInfo);
    }
    // A key whose list in temp is empty still gets an entry here, mapped to an empty list.
    g_FellowStarLevel.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取伙伴解锁套装表信息。
  /// </summary>
  public static bool InitTable_FellowUnLockPack ()
  {
   g_FellowUnLockPack.Clear ();
   // Local to this call, so once the method returns only the typed lists in the store still
   // reference these rows.
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_FellowUnLockPack.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_FellowUnLockPack> subList = new List<Tab_FellowUnLockPack>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_FellowUnLockPack)objInfo);
    }
    g_FellowUnLockPack.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取节日奖励表信息。
  /// </summary>
  public static bool InitTable_FestivalRichAward ()
  {
   g_FestivalRichAward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   // If LoadTable returns true but adds no keys, the loops below do nothing and the method still
   // reports success with an empty store.
   if (!Tab_FestivalRichAward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_FestivalRichAward> subList = new List<Tab_FestivalRichAward>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_FestivalRichAward)objInfo);
    }
    g_FestivalRichAward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取友情点里程碑奖励表信息。
  /// </summary>
  public static bool InitTable_FrdPointValueMileStoneReward ()
  {
   g_FrdPointValueMileStoneReward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_FrdPointValueMileStoneReward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_FrdPointValueMileStoneReward> subList = new List<Tab_FrdPointValueMileStoneReward>();
    foreach (var objInfo in subDic.Value)
    {
     // If this cast throws partway, the exception leaves the method with only the keys handled
     // before it in the store, since nothing rolls back the earlier Adds.
     subList.Add((Tab_FrdPointValueMileStoneReward)objInfo);
    }
    g_FrdPointValueMileStoneReward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石属性组表信息。
  /// </summary>
  public static bool InitTable_GemAttr ()
  {
   g_GemAttr.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemAttr.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemAttr> subList = new List<Tab_GemAttr>();
    foreach (var objInfo in subDic.Value)
    {
     // Row order within each key's list is kept exactly as LoadTable appended it, since rows are
     // copied one by one with Add.
     subList.Add((Tab_GemAttr)objInfo);
    }
    g_GemAttr.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石合成表信息。
  /// </summary>
  public static bool InitTable_GemCompound ()
  {
   // As with the other tables, calling this again is the way to reload it: the store is emptied
   // first and rebuilt from whatever LoadTable returns now.
   g_GemCompound.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemCompound.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemCompound> subList = new List<Tab_GemCompound>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GemCompound)objInfo);
    }
    g_GemCompound.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石操作消耗表信息。
  /// </summary>
  public static bool InitTable_GemOpConsume ()
  {
   g_GemOpConsume.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemOpConsume.LoadTable (temp))
   {
    // A false result here stops only this table; the other InitTable methods are independent, so
    // their stores are unaffected.
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemOpConsume> subList = new List<Tab_GemOpConsume>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GemOpConsume)objInfo);
    }
    g_GemOpConsume.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石打孔开启限制表信息。
  /// </summary>
  public static bool InitTable_GemOpenLimit ()
  {
   g_GemOpenLimit.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemOpenLimit.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemOpenLimit> subList = new List<Tab_GemOpenLimit>();
    foreach (var objInfo in subDic.Value)
    {
     // Several rows can share one key, which is why each key maps to a list rather than a single
     // row; for example, two rows loaded under key 1 both land in the list for key 1.
     subList.Add((Tab_GemOpenLimit)objInfo);
    }
    g_GemOpenLimit.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石开孔表信息。
  /// </summary>
  public static bool InitTable_GemOpenSlot ()
  {
   g_GemOpenSlot.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemOpenSlot.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemOpenSlot> subList = new List<Tab_GemOpenSlot>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GemOpenSlot)objInfo);
    }
    // Each call creates new list objects, so a list obtained before a reload is not updated by it.
    g_GemOpenSlot.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石套装属性表信息。
  /// </summary>
  public static bool InitTable_GemSetAttr ()
  {
   g_GemSetAttr.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   // LoadTable writes into the map passed in, which is why temp is created empty just before the
   // call and not shared between tables.
   if (!Tab_GemSetAttr.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemSetAttr> subList = new List<Tab_GemSetAttr>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GemSetAttr)objInfo);
    }
    g_GemSetAttr.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取宝石插槽消耗表信息。
  /// </summary>
  public static bool InitTable_GemSlotConsume ()
  {
   g_GemSlotConsume.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GemSlotConsume.LoadTable (temp))
   {
    // The boolean result is the only failure signal this method gives; no exception or message is
    // raised here on a failed load.
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GemSlotConsume> subList = new List<Tab_GemSlotConsume>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GemSlotConsume)objInfo);
    }
    g_GemSlotConsume.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取培养点数表信息。
  /// </summary>
  public static bool InitTable_GenePoint ()
  {
   g_GenePoint.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GenePoint.LoadTable (temp))
   {
    return false;
   }
   // Example: temp with keys 10 and 20 holding one and three rows gives a store with two keys and
   // four rows in total.
   foreach (var subDic in temp)
   {
    List<Tab_GenePoint> subList = new List<Tab_GenePoint>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GenePoint)objInfo);
    }
    g_GenePoint.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取培养阶段表信息。
  /// </summary>
  public static bool InitTable_GeneStage ()
  {
   g_GeneStage.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GeneStage.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GeneStage> subList = new List<Tab_GeneStage>();
    foreach (var objInfo in subDic.Value)
    {
     // Each row is stored once, with no filtering or deduplication, so two identical rows under
     // one key both appear in the list.
     subList.Add((Tab_GeneStage)objInfo);
    }
    g_GeneStage.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会属性组附加表信息。
  /// </summary>
  public static bool InitTable_GuildAttrAddition ()
  {
   // Emptying happens even when the load that follows fails, so callers that see false should not
   // read this store's contents.
   g_GuildAttrAddition.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildAttrAddition.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildAttrAddition> subList = new List<Tab_GuildAttrAddition>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildAttrAddition)objInfo);
    }
    g_GuildAttrAddition.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会属性组升级表信息。
  /// </summary>
  public static bool InitTable_GuildLevelAttr ()
  {
   g_GuildLevelAttr.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildLevelAttr.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    // Typed copy for this key alone; rows from different keys never end up in the same list.
    List<Tab_GuildLevelAttr> subList = new List<Tab_GuildLevelAttr>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildLevelAttr)objInfo);
    }
    g_GuildLevelAttr.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会关卡奖励表信息。
  /// </summary>
  public static bool InitTable_GuildMisBonus ()
  {
   g_GuildMisBonus.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildMisBonus.LoadTable (temp))
   {
    // Returns before the copy loops, so a failed load adds no keys at all.
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildMisBonus> subList = new List<Tab_GuildMisBonus>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildMisBonus)objInfo);
    }
    g_GuildMisBonus.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会关卡表信息。
  /// </summary>
  public static bool InitTable_GuildMisID ()
  {
   g_GuildMisID.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildMisID.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildMisID> subList = new List<Tab_GuildMisID>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildMisID)objInfo);
    }
    // The key stored is exactly the key LoadTable used in temp; this method does not compute or
    // remap keys.
    g_GuildMisID.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取公会战公会奖信息。
  /// </summary>
  public static bool InitTable_GuildStuffFightGuildAward ()
  {
   g_GuildStuffFightGuildAward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildStuffFightGuildAward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildStuffFightGuildAward> subList = new List<Tab_GuildStuffFightGuildAward>();
    foreach (var objInfo in subDic.Value)
    {
     // Same cast rule as the other tables: a row of another type throws here, and a null row is
     // kept as null.
     subList.Add((Tab_GuildStuffFightGuildAward)objInfo);
    }
    g_GuildStuffFightGuildAward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取公会战个人奖信息。
  /// </summary>
  public static bool InitTable_GuildStuffFightPlayerAward ()
  {
   // Filled separately from the guild award table above; neither method clears the other's store.
   g_GuildStuffFightPlayerAward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildStuffFightPlayerAward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildStuffFightPlayerAward> subList = new List<Tab_GuildStuffFightPlayerAward>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildStuffFightPlayerAward)objInfo);
    }
    g_GuildStuffFightPlayerAward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取公会战NPC站位信息。
  /// </summary>
  public static bool InitTable_GuildStuffFightNPCPos ()
  {
   g_GuildStuffFightNPCPos.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildStuffFightNPCPos.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildStuffFightNPCPos> subList = new List<Tab_GuildStuffFightNPCPos>();
    foreach (var objInfo in subDic.Value)
    {
     // If temp's list for a key holds five rows, the stored list for that key holds the same five
     // rows in the same order.
     subList.Add((Tab_GuildStuffFightNPCPos)objInfo);
    }
    g_GuildStuffFightNPCPos.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会赛奖励表信息。
  /// </summary>
  public static bool InitTable_GuildWarBattleReward ()
  {
   g_GuildWarBattleReward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildWarBattleReward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildWarBattleReward> subList = new List<Tab_GuildWarBattleReward>();
    // Visits every untyped row under the current key; an empty list here yields an empty stored
    // list rather than a skipped key.
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildWarBattleReward)objInfo);
    }
    g_GuildWarBattleReward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取帮会赛每周奖励表信息。
  /// </summary>
  public static bool InitTable_GuildWarWeekReward ()
  {
   g_GuildWarWeekReward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_GuildWarWeekReward.LoadTable (temp))
   {
    // Same failure path as the other tables: the method returns false and the weekly reward store
    // is left empty.
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_GuildWarWeekReward> subList = new List<Tab_GuildWarWeekReward>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_GuildWarWeekReward)objInfo);
    }
    g_GuildWarWeekReward.Add(subDic.Key, subList);
   }
   return true;
  }

  /// <summary>
  /// 读取七日奖励表信息。
  /// </summary>
  public static bool InitTable_HeptaReward ()
  {
   g_HeptaReward.Clear ();
   Dictionary<int, List<object>> temp = new Dictionary<int, List<object>> ();
   if (!Tab_HeptaReward.LoadTable (temp))
   {
    return false;
   }
   foreach (var subDic in temp)
   {
    List<Tab_HeptaReward> subList = new List<Tab_HeptaReward>();
    foreach (var objInfo in subDic.Value)
    {
     subList.Add((Tab_HeptaReward)objInfo);
    }
    g_HeptaReward.Add(subDic.Key, subList);
   }
   // Reaching here means every key and row LoadTable produced has been copied. True says nothing
   // about how many rows that was, which may be zero.
   return true;
  }
 }
}
