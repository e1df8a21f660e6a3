/*
 * Lazy-loading read accessors for static lookup tables in the partial TableManager class, each
 * held as a dictionary from an int key to a list of rows. Before every read, an accessor checks
 * whether its own dictionary is empty and, if so, calls the matching InitTable_ method, so
 * whichever accessor of a table runs first triggers its load. Most tables get three accessors: the
 * whole row list for a key, one row by key and zero-based position, and the whole dictionary.
 * Misses return null instead of throwing. The dictionaries are static fields shared by every
 * caller, and the returned lists and dictionaries are those same objects.
 */
using System.Collections.Generic;
using System;

namespace Games.Table  
{    
    public partial class TableManager    
    {        
        /// <summary>
        /// Returns every MisKillMonster row stored under nKey, or null when the key is absent. The
        /// list handed back is the one held inside g_MisKillMonster, so adding or removing rows
        /// through it changes what later lookups see.
        /// </summary>
        public static List<Tab_MisKillMonster> GetMisKillMonsterByID(int nKey)
        {   
            // An empty dictionary is the only sign that this table is unloaded, and the test runs
            // on every call. If g_MisKillMonster is still empty after InitTable_MisKillMonster
            // returns, the next call runs the init again.
            if (g_MisKillMonster.Count == 0)
            {   
                InitTable_MisKillMonster();
            }   
            // ContainsKey guards the indexer below, which would throw KeyNotFoundException for an
            // unknown key; a miss falls through to the null return instead.
            if (g_MisKillMonster.ContainsKey(nKey))
            {   
                return g_MisKillMonster[nKey];
            }   
            // Null means no entry for this key, so callers must test the result before reading
            // Count or indexing into it.
            return null;        
        }          
          
        /// <summary>
        /// Picks one row from the list under nKey by zero-based position. Example: with three rows
        /// under key 1001, nIndex 2 returns the third row, while nIndex 3 or -1 returns null.
        /// </summary>
        public static Tab_MisKillMonster GetMisKillMonsterByID(int nKey, int nIndex)
        {   
            if (g_MisKillMonster.Count == 0)
            {   
                InitTable_MisKillMonster();
            }   
            // The && terms short-circuit left to right. The list is read only after ContainsKey
            // passes, and it is indexed only after both bounds hold. Putting the Count test ahead
            // of the key test would let an unknown key throw.
            if ( g_MisKillMonster.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisKillMonster[nKey].Count )
            {   
                return g_MisKillMonster[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Gives callers the full key-to-rows map for iteration, running the same empty check first
        /// so the map is loaded before it is handed out.
        /// </summary>
        public static Dictionary< int, List<Tab_MisKillMonster> > GetMisKillMonster()
        {   
            if (g_MisKillMonster.Count == 0)
            {   
                InitTable_MisKillMonster();
            }   
            // Returns the static field itself, not a copy. Any change a caller makes to it or to
            // its lists is seen by the other MisKillMonster accessors.
            return g_MisKillMonster;        
        }          

        /// <summary>
        /// Each table's accessors check and initialise only their own dictionary. Looking up
        /// MisLevelUp therefore loads this table alone and leaves the others untouched until they
        /// are first used.
        /// </summary>
        public static List<Tab_MisLevelUp> GetMisLevelUpByID(int nKey)
        {   
            if (g_MisLevelUp.Count == 0)
            {   
                InitTable_MisLevelUp();
            }   
            // An absent key gives null, but a stored list comes back as is even if it has zero
            // rows, so a non-null result does not promise a row.
            if (g_MisLevelUp.ContainsKey(nKey))
            {   
                return g_MisLevelUp[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Returns null for any nIndex outside 0 to Count-1, so a loop counter that runs past the
        /// end never throws. Example: a list of 2 rows answers only indices 0 and 1.
        /// </summary>
        public static Tab_MisLevelUp GetMisLevelUpByID(int nKey, int nIndex)
        {   
            if (g_MisLevelUp.Count == 0)
            {   
                InitTable_MisLevelUp();
            }   
            if ( g_MisLevelUp.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisLevelUp[nKey].Count )
            {   
                return g_MisLevelUp[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Calling this once forces the MisLevelUp table to load before any keyed lookup, since it
        /// runs the same empty check and init call.
        /// </summary>
        public static Dictionary< int, List<Tab_MisLevelUp> > GetMisLevelUp()
        {   
            if (g_MisLevelUp.Count == 0)
            {   
                InitTable_MisLevelUp();
            }   
            return g_MisLevelUp;        
        }          

        /// <summary>
        /// The key is any int. Zero and negative keys are not rejected; they simply miss unless the
        /// table holds them, and no arithmetic is done on nKey, so extreme values cannot overflow.
        /// </summary>
        public static List<Tab_MisLimit> GetMisLimitByID(int nKey)
        {   
            if (g_MisLimit.Count == 0)
            {   
                InitTable_MisLimit();
            }   
            if (g_MisLimit.ContainsKey(nKey))
            {   
                return g_MisLimit[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// When nKey is unknown, the condition fails at its first term. The method returns null
        /// without touching any list, whatever nIndex is.
        /// </summary>
        public static Tab_MisLimit GetMisLimitByID(int nKey, int nIndex)
        {   
            if (g_MisLimit.Count == 0)
            {   
                InitTable_MisLimit();
            }   
            if ( g_MisLimit.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisLimit[nKey].Count )
            {   
                return g_MisLimit[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Changing this dictionary while enumerating it makes the Dictionary enumerator throw
        /// InvalidOperationException, so callers should gather their changes and apply them after
        /// the loop.
        /// </summary>
        public static Dictionary< int, List<Tab_MisLimit> > GetMisLimit()
        {   
            if (g_MisLimit.Count == 0)
            {   
                InitTable_MisLimit();
            }   
            return g_MisLimit;        
        }          

        /// <summary>
        /// A hit costs two hash lookups on the same key, one for ContainsKey and one for the
        /// indexer. A miss costs only the first.
        /// </summary>
        public static List<Tab_MisLootItem> GetMisLootItemByID(int nKey)
        {   
            if (g_MisLootItem.Count == 0)
            {   
                InitTable_MisLootItem();
            }   
            if (g_MisLootItem.ContainsKey(nKey))
            {   
                return g_MisLootItem[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: if key 5 holds a single MisLootItem row, nIndex 0 returns it and every other
        /// index returns null.
        /// </summary>
        public static Tab_MisLootItem GetMisLootItemByID(int nKey, int nIndex)
        {   
            if (g_MisLootItem.Count == 0)
            {   
                InitTable_MisLootItem();
            }   
            if ( g_MisLootItem.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisLootItem[nKey].Count )
            {   
                return g_MisLootItem[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// An empty dictionary can still come back here if loading added no keys, so callers should
        /// not treat a non-null result as proof that rows exist.
        /// </summary>
        public static Dictionary< int, List<Tab_MisLootItem> > GetMisLootItem()
        {   
            if (g_MisLootItem.Count == 0)
            {   
                InitTable_MisLootItem();
            }   
            return g_MisLootItem;        
        }          

        /// <summary>
        /// Each key maps to a list, so several rows can share one key; this overload hands all of
        /// them back together in the order they sit in the stored list.
        /// </summary>
        public static List<Tab_MisMultiCopyScene> GetMisMultiCopySceneByID(int nKey)
        {   
            if (g_MisMultiCopyScene.Count == 0)
            {   
                InitTable_MisMultiCopyScene();
            }   
            if (g_MisMultiCopyScene.ContainsKey(nKey))
            {   
                return g_MisMultiCopyScene[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// nIndex counts positions in the stored list, so index 0 is whichever row sits first under
        /// the key, not a row whose own fields equal 0.
        /// </summary>
        public static Tab_MisMultiCopyScene GetMisMultiCopySceneByID(int nKey, int nIndex)
        {   
            if (g_MisMultiCopyScene.Count == 0)
            {   
                InitTable_MisMultiCopyScene();
            }   
            if ( g_MisMultiCopyScene.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisMultiCopyScene[nKey].Count )
            {   
                return g_MisMultiCopyScene[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Clearing the returned dictionary empties g_MisMultiCopyScene itself. The next call to
        /// any MisMultiCopyScene accessor then sees Count 0 and runs InitTable_MisMultiCopyScene
        /// again.
        /// </summary>
        public static Dictionary< int, List<Tab_MisMultiCopyScene> > GetMisMultiCopyScene()
        {   
            if (g_MisMultiCopyScene.Count == 0)
            {   
                InitTable_MisMultiCopyScene();
            }   
            return g_MisMultiCopyScene;        
        }          

        /// <summary>
        /// The first caller pays the cost of InitTable_MisPickItem. Later callers skip it as long
        /// as the dictionary holds at least one key.
        /// </summary>
        public static List<Tab_MisPickItem> GetMisPickItemByID(int nKey)
        {   
            if (g_MisPickItem.Count == 0)
            {   
                InitTable_MisPickItem();
            }   
            if (g_MisPickItem.ContainsKey(nKey))
            {   
                return g_MisPickItem[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// A null result here covers both an unknown key and an out-of-range index.
        /// GetMisPickItemByID(nKey) tells the two apart, since it returns null only for an unknown
        /// key.
        /// </summary>
        public static Tab_MisPickItem GetMisPickItemByID(int nKey, int nIndex)
        {   
            if (g_MisPickItem.Count == 0)
            {   
                InitTable_MisPickItem();
            }   
            if ( g_MisPickItem.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisPickItem[nKey].Count )
            {   
                return g_MisPickItem[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Removing a key from the returned dictionary makes the keyed MisPickItem lookups return
        /// null for that key from then on, because they read the same object.
        /// </summary>
        public static Dictionary< int, List<Tab_MisPickItem> > GetMisPickItem()
        {   
            if (g_MisPickItem.Count == 0)
            {   
                InitTable_MisPickItem();
            }   
            return g_MisPickItem;        
        }          

        /// <summary>
        /// Same empty check and guarded lookup as the tables above, but over g_MisQA. A null result
        /// means the key is absent, not that loading failed.
        /// </summary>
        public static List<Tab_MisQA> GetMisQAByID(int nKey)
        {   
            if (g_MisQA.Count == 0)
            {   
                InitTable_MisQA();
            }   
            if (g_MisQA.ContainsKey(nKey))
            {   
                return g_MisQA[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: with rows at positions 0 to 5 under a key, nIndex 6 fails the Count test and
        /// nIndex -2 fails the &gt;= 0 test; both return null.
        /// </summary>
        public static Tab_MisQA GetMisQAByID(int nKey, int nIndex)
        {   
            if (g_MisQA.Count == 0)
            {   
                InitTable_MisQA();
            }   
            if ( g_MisQA.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisQA[nKey].Count )
            {   
                return g_MisQA[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Hands out g_MisQA after the load check, so callers iterating it see every key the table
        /// holds at that moment.
        /// </summary>
        public static Dictionary< int, List<Tab_MisQA> > GetMisQA()
        {   
            if (g_MisQA.Count == 0)
            {   
                InitTable_MisQA();
            }   
            return g_MisQA;        
        }          

        /// <summary>
        /// Returns the stored MisSurpriseInfo list for nKey. Sorting or editing it in place
        /// reorders or changes the rows that the index-based overload returns later.
        /// </summary>
        public static List<Tab_MisSurpriseInfo> GetMisSurpriseInfoByID(int nKey)
        {   
            if (g_MisSurpriseInfo.Count == 0)
            {   
                InitTable_MisSurpriseInfo();
            }   
            if (g_MisSurpriseInfo.ContainsKey(nKey))
            {   
                return g_MisSurpriseInfo[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// The bounds are checked against the list as it is now, so an index that was valid before
        /// rows were removed can turn into a null result.
        /// </summary>
        public static Tab_MisSurpriseInfo GetMisSurpriseInfoByID(int nKey, int nIndex)
        {   
            if (g_MisSurpriseInfo.Count == 0)
            {   
                InitTable_MisSurpriseInfo();
            }   
            if ( g_MisSurpriseInfo.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MisSurpriseInfo[nKey].Count )
            {   
                return g_MisSurpriseInfo[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Because the dictionary is shared, two callers that both edit it act on the same data
        /// rather than on private copies.
        /// </summary>
        public static Dictionary< int, List<Tab_MisSurpriseInfo> > GetMisSurpriseInfo()
        {   
            if (g_MisSurpriseInfo.Count == 0)
            {   
                InitTable_MisSurpriseInfo();
            }   
            return g_MisSurpriseInfo;        
        }          

        /// <summary>
        /// Loads g_MoShenJiangLinBoss on first use, then returns the row list for nKey or null when
        /// the key is missing.
        /// </summary>
        public static List<Tab_MoShenJiangLinBoss> GetMoShenJiangLinBossByID(int nKey)
        {   
            if (g_MoShenJiangLinBoss.Count == 0)
            {   
                InitTable_MoShenJiangLinBoss();
            }   
            if (g_MoShenJiangLinBoss.ContainsKey(nKey))
            {   
                return g_MoShenJiangLinBoss[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: a key holding 3 rows answers nIndex 0, 1 and 2. nIndex 3 fails the Count test
        /// and any negative value fails the first bound, so both give null.
        /// </summary>
        public static Tab_MoShenJiangLinBoss GetMoShenJiangLinBossByID(int nKey, int nIndex)
        {   
            if (g_MoShenJiangLinBoss.Count == 0)
            {   
                InitTable_MoShenJiangLinBoss();
            }   
            if ( g_MoShenJiangLinBoss.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MoShenJiangLinBoss[nKey].Count )
            {   
                return g_MoShenJiangLinBoss[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// The empty check runs before the return, so even a caller that only wants to count keys
        /// triggers the initial load.
        /// </summary>
        public static Dictionary< int, List<Tab_MoShenJiangLinBoss> > GetMoShenJiangLinBoss()
        {   
            if (g_MoShenJiangLinBoss.Count == 0)
            {   
                InitTable_MoShenJiangLinBoss();
            }   
            return g_MoShenJiangLinBoss;        
        }          

        /// <summary>
        /// A key that exists with its list returned is not checked for content. Callers reading the
        /// first MountBase row should still test Count before indexing.
        /// </summary>
        public static List<Tab_MountBase> GetMountBaseByID(int nKey)
        {   
            if (g_MountBase.Count == 0)
            {   
                InitTable_MountBase();
            }   
            if (g_MountBase.ContainsKey(nKey))
            {   
                return g_MountBase[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Unlike indexing the list directly, this overload never throws for a bad key or position;
        /// it turns both into null.
        /// </summary>
        public static Tab_MountBase GetMountBaseByID(int nKey, int nIndex)
        {   
            if (g_MountBase.Count == 0)
            {   
                InitTable_MountBase();
            }   
            if ( g_MountBase.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_MountBase[nKey].Count )
            {   
                return g_MountBase[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// The result is the live g_MountBase map, so a key added through it later answers the
        /// keyed MountBase lookups as well.
        /// </summary>
        public static Dictionary< int, List<Tab_MountBase> > GetMountBase()
        {   
            if (g_MountBase.Count == 0)
            {   
                InitTable_MountBase();
            }   
            return g_MountBase;        
        }          

        /// <summary>
        /// Returns the NpcAttr row list under nKey after making sure the table has been loaded;
        /// unknown keys give null.
        /// </summary>
        public static List<Tab_NpcAttr> GetNpcAttrByID(int nKey)
        {   
            if (g_NpcAttr.Count == 0)
            {   
                InitTable_NpcAttr();
            }   
            if (g_NpcAttr.ContainsKey(nKey))
            {   
                return g_NpcAttr[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: nKey absent gives null at the first test. nKey present with 0 rows gives null
        /// because 0 &lt; 0 fails, so an empty list never yields a row.
        /// </summary>
        public static Tab_NpcAttr GetNpcAttrByID(int nKey, int nIndex)
        {   
            if (g_NpcAttr.Count == 0)
            {   
                InitTable_NpcAttr();
            }   
            if ( g_NpcAttr.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_NpcAttr[nKey].Count )
            {   
                return g_NpcAttr[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Callers that need every NpcAttr entry should iterate this map rather than probing keys
        /// one by one, since probing unknown keys only yields nulls.
        /// </summary>
        public static Dictionary< int, List<Tab_NpcAttr> > GetNpcAttr()
        {   
            if (g_NpcAttr.Count == 0)
            {   
                InitTable_NpcAttr();
            }   
            return g_NpcAttr;        
        }          

        /// <summary>
        /// g_NpcAttrMount is loaded separately from g_NpcAttr; using one of these tables never
        /// loads the other.
        /// </summary>
        public static List<Tab_NpcAttrMount> GetNpcAttrMountByID(int nKey)
        {   
            if (g_NpcAttrMount.Count == 0)
            {   
                InitTable_NpcAttrMount();
            }   
            if (g_NpcAttrMount.ContainsKey(nKey))
            {   
                return g_NpcAttrMount[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Position is checked against the current list under nKey, so the same nIndex can give
        /// different rows for different keys.
        /// </summary>
        public static Tab_NpcAttrMount GetNpcAttrMountByID(int nKey, int nIndex)
        {   
            if (g_NpcAttrMount.Count == 0)
            {   
                InitTable_NpcAttrMount();
            }   
            if ( g_NpcAttrMount.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_NpcAttrMount[nKey].Count )
            {   
                return g_NpcAttrMount[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returned after the load check; an empty map here means InitTable_NpcAttrMount added
        /// nothing, and the next call to any NpcAttrMount accessor will run it again.
        /// </summary>
        public static Dictionary< int, List<Tab_NpcAttrMount> > GetNpcAttrMount()
        {   
            if (g_NpcAttrMount.Count == 0)
            {   
                InitTable_NpcAttrMount();
            }   
            return g_NpcAttrMount;        
        }          

        /// <summary>
        /// Looks up the NpcDialog row list by key after the lazy load; the returned list is shared,
        /// so treat it as read-only unless other callers should see the change.
        /// </summary>
        public static List<Tab_NpcDialog> GetNpcDialogByID(int nKey)
        {   
            if (g_NpcDialog.Count == 0)
            {   
                InitTable_NpcDialog();
            }   
            if (g_NpcDialog.ContainsKey(nKey))
            {   
                return g_NpcDialog[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: key 12 with 2 dialog rows gives row 1 for nIndex 1 and null for nIndex 2.
        /// </summary>
        public static Tab_NpcDialog GetNpcDialogByID(int nKey, int nIndex)
        {   
            if (g_NpcDialog.Count == 0)
            {   
                InitTable_NpcDialog();
            }   
            if ( g_NpcDialog.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_NpcDialog[nKey].Count )
            {   
                return g_NpcDialog[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Enumerating this map while something adds to it makes the enumerator throw, so snapshot
        /// the keys first if the loop body may change it.
        /// </summary>
        public static Dictionary< int, List<Tab_NpcDialog> > GetNpcDialog()
        {   
            if (g_NpcDialog.Count == 0)
            {   
                InitTable_NpcDialog();
            }   
            return g_NpcDialog;        
        }          

        /// <summary>
        /// Returns null rather than an empty list on a miss, so a caller that loops over the result
        /// must test for null first.
        /// </summary>
        public static List<Tab_NpcPaoPao> GetNpcPaoPaoByID(int nKey)
        {   
            if (g_NpcPaoPao.Count == 0)
            {   
                InitTable_NpcPaoPao();
            }   
            if (g_NpcPaoPao.ContainsKey(nKey))
            {   
                return g_NpcPaoPao[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Both bounds must hold before indexing; nIndex &gt;= 0 alone would still let nIndex equal
        /// to Count through and throw ArgumentOutOfRangeException.
        /// </summary>
        public static Tab_NpcPaoPao GetNpcPaoPaoByID(int nKey, int nIndex)
        {   
            if (g_NpcPaoPao.Count == 0)
            {   
                InitTable_NpcPaoPao();
            }   
            if ( g_NpcPaoPao.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_NpcPaoPao[nKey].Count )
            {   
                return g_NpcPaoPao[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Loads the NpcPaoPao table if it is empty and returns the shared dictionary behind every
        /// NpcPaoPao accessor.
        /// </summary>
        public static Dictionary< int, List<Tab_NpcPaoPao> > GetNpcPaoPao()
        {   
            if (g_NpcPaoPao.Count == 0)
            {   
                InitTable_NpcPaoPao();
            }   
            return g_NpcPaoPao;        
        }          

        /// <summary>
        /// Returns the OldAccountPlayerPacket rows for nKey, loading the table first if its
        /// dictionary is empty.
        /// </summary>
        public static List<Tab_OldAccountPlayerPacket> GetOldAccountPlayerPacketByID(int nKey)
        {   
            if (g_OldAccountPlayerPacket.Count == 0)
            {   
                InitTable_OldAccountPlayerPacket();
            }   
            if (g_OldAccountPlayerPacket.ContainsKey(nKey))
            {   
                return g_OldAccountPlayerPacket[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: if nKey holds 1 row, only nIndex 0 returns it; nIndex 1 gives null because 1
        /// &lt; 1 fails.
        /// </summary>
        public static Tab_OldAccountPlayerPacket GetOldAccountPlayerPacketByID(int nKey, int nIndex)
        {   
            if (g_OldAccountPlayerPacket.Count == 0)
            {   
                InitTable_OldAccountPlayerPacket();
            }   
            if ( g_OldAccountPlayerPacket.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_OldAccountPlayerPacket[nKey].Count )
            {   
                return g_OldAccountPlayerPacket[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// The map is returned without copying, so editing it changes what later
        /// OldAccountPlayerPacket lookups return.
        /// </summary>
        public static Dictionary< int, List<Tab_OldAccountPlayerPacket> > GetOldAccountPlayerPacket()
        {   
            if (g_OldAccountPlayerPacket.Count == 0)
            {   
                InitTable_OldAccountPlayerPacket();
            }   
            return g_OldAccountPlayerPacket;        
        }          

        /// <summary>
        /// The OpenBoxKey table loads on first use from this or either sibling accessor, since all
        /// three test the same field.
        /// </summary>
        public static List<Tab_OpenBoxKey> GetOpenBoxKeyByID(int nKey)
        {   
            if (g_OpenBoxKey.Count == 0)
            {   
                InitTable_OpenBoxKey();
            }   
            if (g_OpenBoxKey.ContainsKey(nKey))
            {   
                return g_OpenBoxKey[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Never throws for out-of-range input: a missing key or an index outside 0 to Count-1
        /// returns null.
        /// </summary>
        public static Tab_OpenBoxKey GetOpenBoxKeyByID(int nKey, int nIndex)
        {   
            if (g_OpenBoxKey.Count == 0)
            {   
                InitTable_OpenBoxKey();
            }   
            if ( g_OpenBoxKey.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_OpenBoxKey[nKey].Count )
            {   
                return g_OpenBoxKey[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Hands out g_OpenBoxKey after the load check; clearing it causes a reload on the next
        /// OpenBoxKey call.
        /// </summary>
        public static Dictionary< int, List<Tab_OpenBoxKey> > GetOpenBoxKey()
        {   
            if (g_OpenBoxKey.Count == 0)
            {   
                InitTable_OpenBoxKey();
            }   
            return g_OpenBoxKey;        
        }          

        /// <summary>
        /// Returns the PerfusionAttr row list for nKey or null. The list belongs to the shared
        /// table, so it is the same object on every call.
        /// </summary>
        public static List<Tab_PerfusionAttr> GetPerfusionAttrByID(int nKey)
        {   
            if (g_PerfusionAttr.Count == 0)
            {   
                InitTable_PerfusionAttr();
            }   
            if (g_PerfusionAttr.ContainsKey(nKey))
            {   
                return g_PerfusionAttr[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: rows at positions 0 to 9 under a key; nIndex 9 returns the last, and nIndex 10
        /// returns null.
        /// </summary>
        public static Tab_PerfusionAttr GetPerfusionAttrByID(int nKey, int nIndex)
        {   
            if (g_PerfusionAttr.Count == 0)
            {   
                InitTable_PerfusionAttr();
            }   
            if ( g_PerfusionAttr.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PerfusionAttr[nKey].Count )
            {   
                return g_PerfusionAttr[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Loads and returns the whole PerfusionAttr map for callers that need to walk all its
        /// keys.
        /// </summary>
        public static Dictionary< int, List<Tab_PerfusionAttr> > GetPerfusionAttr()
        {   
            if (g_PerfusionAttr.Count == 0)
            {   
                InitTable_PerfusionAttr();
            }   
            return g_PerfusionAttr;        
        }          

        /// <summary>
        /// g_PerfusionLevelAttr has its own empty check and init call, independent of the
        /// PerfusionAttr table above.
        /// </summary>
        public static List<Tab_PerfusionLevelAttr> GetPerfusionLevelAttrByID(int nKey)
        {   
            if (g_PerfusionLevelAttr.Count == 0)
            {   
                InitTable_PerfusionLevelAttr();
            }   
            if (g_PerfusionLevelAttr.ContainsKey(nKey))
            {   
                return g_PerfusionLevelAttr[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// ContainsKey is tested before the indexer is used in the Count term, so an unknown key
        /// returns null instead of throwing.
        /// </summary>
        public static Tab_PerfusionLevelAttr GetPerfusionLevelAttrByID(int nKey, int nIndex)
        {   
            if (g_PerfusionLevelAttr.Count == 0)
            {   
                InitTable_PerfusionLevelAttr();
            }   
            if ( g_PerfusionLevelAttr.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PerfusionLevelAttr[nKey].Count )
            {   
                return g_PerfusionLevelAttr[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// The returned dictionary is the one the keyed PerfusionLevelAttr lookups read, so both
        /// always agree on its contents.
        /// </summary>
        public static Dictionary< int, List<Tab_PerfusionLevelAttr> > GetPerfusionLevelAttr()
        {   
            if (g_PerfusionLevelAttr.Count == 0)
            {   
                InitTable_PerfusionLevelAttr();
            }   
            return g_PerfusionLevelAttr;        
        }          

        /// <summary>
        /// Fetches the PickItems rows for nKey after the lazy load; keys not in the table give
        /// null.
        /// </summary>
        public static List<Tab_PickItems> GetPickItemsByID(int nKey)
        {   
            if (g_PickItems.Count == 0)
            {   
                InitTable_PickItems();
            }   
            if (g_PickItems.ContainsKey(nKey))
            {   
                return g_PickItems[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: key 3 holding 5 rows answers nIndex 0 to 4; nIndex 5 or -1 returns null.
        /// </summary>
        public static Tab_PickItems GetPickItemsByID(int nKey, int nIndex)
        {   
            if (g_PickItems.Count == 0)
            {   
                InitTable_PickItems();
            }   
            if ( g_PickItems.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PickItems[nKey].Count )
            {   
                return g_PickItems[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returns g_PickItems itself, loaded if it was empty, shared with the other PickItems
        /// accessors.
        /// </summary>
        public static Dictionary< int, List<Tab_PickItems> > GetPickItems()
        {   
            if (g_PickItems.Count == 0)
            {   
                InitTable_PickItems();
            }   
            return g_PickItems;        
        }          

        /// <summary>
        /// Returns the PkPunish row list for nKey, or null when the table holds no such key.
        /// </summary>
        public static List<Tab_PkPunish> GetPkPunishByID(int nKey)
        {   
            if (g_PkPunish.Count == 0)
            {   
                InitTable_PkPunish();
            }   
            if (g_PkPunish.ContainsKey(nKey))
            {   
                return g_PkPunish[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// The row is taken from the stored list only when the key exists and nIndex lies in 0 to
        /// Count-1; every other case gives null.
        /// </summary>
        public static Tab_PkPunish GetPkPunishByID(int nKey, int nIndex)
        {   
            if (g_PkPunish.Count == 0)
            {   
                InitTable_PkPunish();
            }   
            if ( g_PkPunish.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PkPunish[nKey].Count )
            {   
                return g_PkPunish[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Iterating this map gives every PkPunish key present after loading, in the order the
        /// Dictionary enumerates them.
        /// </summary>
        public static Dictionary< int, List<Tab_PkPunish> > GetPkPunish()
        {   
            if (g_PkPunish.Count == 0)
            {   
                InitTable_PkPunish();
            }   
            return g_PkPunish;        
        }          

        /// <summary>
        /// Loads the PolishBless table on demand and returns the shared list for nKey, or null if
        /// the key is absent.
        /// </summary>
        public static List<Tab_PolishBless> GetPolishBlessByID(int nKey)
        {   
            if (g_PolishBless.Count == 0)
            {   
                InitTable_PolishBless();
            }   
            if (g_PolishBless.ContainsKey(nKey))
            {   
                return g_PolishBless[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: nIndex 0 on a key with 1 row returns that row; the same call on an unknown key
        /// returns null before any list is read.
        /// </summary>
        public static Tab_PolishBless GetPolishBlessByID(int nKey, int nIndex)
        {   
            if (g_PolishBless.Count == 0)
            {   
                InitTable_PolishBless();
            }   
            if ( g_PolishBless.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PolishBless[nKey].Count )
            {   
                return g_PolishBless[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// A caller holding this map sees later changes made through other PolishBless accessors,
        /// because no copy is made.
        /// </summary>
        public static Dictionary< int, List<Tab_PolishBless> > GetPolishBless()
        {   
            if (g_PolishBless.Count == 0)
            {   
                InitTable_PolishBless();
            }   
            return g_PolishBless;        
        }          

        /// <summary>
        /// PolishCost lookups return the stored list directly; a null result means the key is
        /// absent from g_PolishCost.
        /// </summary>
        public static List<Tab_PolishCost> GetPolishCostByID(int nKey)
        {   
            if (g_PolishCost.Count == 0)
            {   
                InitTable_PolishCost();
            }   
            if (g_PolishCost.ContainsKey(nKey))
            {   
                return g_PolishCost[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Out-of-range positions are filtered before indexing, so callers can probe nIndex values
        /// without try/catch.
        /// </summary>
        public static Tab_PolishCost GetPolishCostByID(int nKey, int nIndex)
        {   
            if (g_PolishCost.Count == 0)
            {   
                InitTable_PolishCost();
            }   
            if ( g_PolishCost.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PolishCost[nKey].Count )
            {   
                return g_PolishCost[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Gives the full PolishCost map after the same empty-then-load step used by the keyed
        /// lookups.
        /// </summary>
        public static Dictionary< int, List<Tab_PolishCost> > GetPolishCost()
        {   
            if (g_PolishCost.Count == 0)
            {   
                InitTable_PolishCost();
            }   
            return g_PolishCost;        
        }          

        /// <summary>
        /// The PolishGain table is loaded separately from PolishCost and PolishLose; each accessor
        /// initialises only its own dictionary.
        /// </summary>
        public static List<Tab_PolishGain> GetPolishGainByID(int nKey)
        {   
            if (g_PolishGain.Count == 0)
            {   
                InitTable_PolishGain();
            }   
            if (g_PolishGain.ContainsKey(nKey))
            {   
                return g_PolishGain[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: key 8 with 4 rows gives the row at position 2 for nIndex 2 and null for nIndex
        /// 4.
        /// </summary>
        public static Tab_PolishGain GetPolishGainByID(int nKey, int nIndex)
        {   
            if (g_PolishGain.Count == 0)
            {   
                InitTable_PolishGain();
            }   
            if ( g_PolishGain.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PolishGain[nKey].Count )
            {   
                return g_PolishGain[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returns the live PolishGain map; an empty result means loading added no keys.
        /// </summary>
        public static Dictionary< int, List<Tab_PolishGain> > GetPolishGain()
        {   
            if (g_PolishGain.Count == 0)
            {   
                InitTable_PolishGain();
            }   
            return g_PolishGain;        
        }          

        /// <summary>
        /// Returns the PolishLose rows under nKey, or null on a miss, after the first-use load.
        /// </summary>
        public static List<Tab_PolishLose> GetPolishLoseByID(int nKey)
        {   
            if (g_PolishLose.Count == 0)
            {   
                InitTable_PolishLose();
            }   
            if (g_PolishLose.ContainsKey(nKey))
            {   
                return g_PolishLose[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// The three-part condition must all be true before g_PolishLose[nKey][nIndex] is read; any
        /// failed term returns null.
        /// </summary>
        public static Tab_PolishLose GetPolishLoseByID(int nKey, int nIndex)
        {   
            if (g_PolishLose.Count == 0)
            {   
                InitTable_PolishLose();
            }   
            if ( g_PolishLose.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PolishLose[nKey].Count )
            {   
                return g_PolishLose[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Shared with the keyed PolishLose accessors, so clearing it makes the next PolishLose
        /// call reload the table.
        /// </summary>
        public static Dictionary< int, List<Tab_PolishLose> > GetPolishLose()
        {   
            if (g_PolishLose.Count == 0)
            {   
                InitTable_PolishLose();
            }   
            return g_PolishLose;        
        }          

        /// <summary>
        /// Loads the PowerUpTipsAll table if needed, then returns its list for nKey or null when
        /// the key is absent.
        /// </summary>
        public static List<Tab_PowerUpTipsAll> GetPowerUpTipsAllByID(int nKey)
        {   
            if (g_PowerUpTipsAll.Count == 0)
            {   
                InitTable_PowerUpTipsAll();
            }   
            if (g_PowerUpTipsAll.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAll[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: with 2 rows under a key, nIndex -1, 2 and 100 all return null; only 0 and 1
        /// return rows.
        /// </summary>
        public static Tab_PowerUpTipsAll GetPowerUpTipsAllByID(int nKey, int nIndex)
        {   
            if (g_PowerUpTipsAll.Count == 0)
            {   
                InitTable_PowerUpTipsAll();
            }   
            if ( g_PowerUpTipsAll.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PowerUpTipsAll[nKey].Count )
            {   
                return g_PowerUpTipsAll[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returns g_PowerUpTipsAll unchanged after the load check, for callers that walk all keys.
        /// </summary>
        public static Dictionary< int, List<Tab_PowerUpTipsAll> > GetPowerUpTipsAll()
        {   
            if (g_PowerUpTipsAll.Count == 0)
            {   
                InitTable_PowerUpTipsAll();
            }   
            return g_PowerUpTipsAll;        
        }          

        /// <summary>
        /// PowerUpTipsAttach is its own table with its own dictionary, separate from PowerUpTipsAll
        /// and the other PowerUpTipsAttach tables below.
        /// </summary>
        public static List<Tab_PowerUpTipsAttach> GetPowerUpTipsAttachByID(int nKey)
        {   
            if (g_PowerUpTipsAttach.Count == 0)
            {   
                InitTable_PowerUpTipsAttach();
            }   
            if (g_PowerUpTipsAttach.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAttach[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Null covers both a missing key and an out-of-range index; check the keyed list overload
        /// first to tell which.
        /// </summary>
        public static Tab_PowerUpTipsAttach GetPowerUpTipsAttachByID(int nKey, int nIndex)
        {   
            if (g_PowerUpTipsAttach.Count == 0)
            {   
                InitTable_PowerUpTipsAttach();
            }   
            if ( g_PowerUpTipsAttach.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PowerUpTipsAttach[nKey].Count )
            {   
                return g_PowerUpTipsAttach[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Editing this map changes the data seen by every later PowerUpTipsAttach lookup.
        /// </summary>
        public static Dictionary< int, List<Tab_PowerUpTipsAttach> > GetPowerUpTipsAttach()
        {   
            if (g_PowerUpTipsAttach.Count == 0)
            {   
                InitTable_PowerUpTipsAttach();
            }   
            return g_PowerUpTipsAttach;        
        }          

        /// <summary>
        /// Returns the PowerUpTipsAttachPerfusionAll rows for nKey after the lazy load, or null
        /// when the key is not present.
        /// </summary>
        public static List<Tab_PowerUpTipsAttachPerfusionAll> GetPowerUpTipsAttachPerfusionAllByID(int nKey)
        {   
            if (g_PowerUpTipsAttachPerfusionAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPerfusionAll();
            }   
            if (g_PowerUpTipsAttachPerfusionAll.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAttachPerfusionAll[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: a key with 6 rows answers nIndex 0 to 5; nIndex 6 fails the strict &lt; test
        /// and returns null.
        /// </summary>
        public static Tab_PowerUpTipsAttachPerfusionAll GetPowerUpTipsAttachPerfusionAllByID(int nKey, int nIndex)
        {   
            if (g_PowerUpTipsAttachPerfusionAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPerfusionAll();
            }   
            if ( g_PowerUpTipsAttachPerfusionAll.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PowerUpTipsAttachPerfusionAll[nKey].Count )
            {   
                return g_PowerUpTipsAttachPerfusionAll[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returns the whole PowerUpTipsAttachPerfusionAll map, triggering its init first if the
        /// map is empty.
        /// </summary>
        public static Dictionary< int, List<Tab_PowerUpTipsAttachPerfusionAll> > GetPowerUpTipsAttachPerfusionAll()
        {   
            if (g_PowerUpTipsAttachPerfusionAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPerfusionAll();
            }   
            return g_PowerUpTipsAttachPerfusionAll;        
        }          

        /// <summary>
        /// Returns the PowerUpTipsAttachPolishAll rows for nKey, or null when the key is missing.
        /// The list is shared, not copied.
        /// </summary>
        public static List<Tab_PowerUpTipsAttachPolishAll> GetPowerUpTipsAttachPolishAllByID(int nKey)
        {   
            if (g_PowerUpTipsAttachPolishAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPolishAll();
            }   
            if (g_PowerUpTipsAttachPolishAll.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAttachPolishAll[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// The key test runs before the Count test, so an unknown nKey returns null without reading
        /// any list.
        /// </summary>
        public static Tab_PowerUpTipsAttachPolishAll GetPowerUpTipsAttachPolishAllByID(int nKey, int nIndex)
        {   
            if (g_PowerUpTipsAttachPolishAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPolishAll();
            }   
            if ( g_PowerUpTipsAttachPolishAll.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PowerUpTipsAttachPolishAll[nKey].Count )
            {   
                return g_PowerUpTipsAttachPolishAll[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Hands out the PowerUpTipsAttachPolishAll dictionary itself, loaded on first use.
        /// </summary>
        public static Dictionary< int, List<Tab_PowerUpTipsAttachPolishAll> > GetPowerUpTipsAttachPolishAll()
        {   
            if (g_PowerUpTipsAttachPolishAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachPolishAll();
            }   
            return g_PowerUpTipsAttachPolishAll;        
        }          

        /// <summary>
        /// Loads g_PowerUpTipsAttachQualityAll on first use, then returns the stored row list for
        /// nKey or null.
        /// </summary>
        public static List<Tab_PowerUpTipsAttachQualityAll> GetPowerUpTipsAttachQualityAllByID(int nKey)
        {   
            if (g_PowerUpTipsAttachQualityAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachQualityAll();
            }   
            if (g_PowerUpTipsAttachQualityAll.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAttachQualityAll[nKey];
            }   
            return null;        
        }          
          
        /// <summary>
        /// Example: a key with 3 rows gives the first row for nIndex 0 and null for nIndex 3 or any
        /// negative index.
        /// </summary>
        public static Tab_PowerUpTipsAttachQualityAll GetPowerUpTipsAttachQualityAllByID(int nKey, int nIndex)
        {   
            if (g_PowerUpTipsAttachQualityAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachQualityAll();
            }   
            if ( g_PowerUpTipsAttachQualityAll.ContainsKey(nKey) 
                && nIndex >= 0 
                && nIndex < g_PowerUpTipsAttachQualityAll[nKey].Count )
            {   
                return g_PowerUpTipsAttachQualityAll[nKey][nIndex];
            }   
            return null;        
        }  
  
        /// <summary>
        /// Returns the live PowerUpTipsAttachQualityAll map; clearing it makes the next call rerun
        /// its init.
        /// </summary>
        public static Dictionary< int, List<Tab_PowerUpTipsAttachQualityAll> > GetPowerUpTipsAttachQualityAll()
        {   
            if (g_PowerUpTipsAttachQualityAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachQualityAll();
            }   
            return g_PowerUpTipsAttachQualityAll;        
        }          

        /// <summary>
        /// Returns every PowerUpTipsAttachRefineAll row under nKey after the table has been loaded
        /// on first use.
        /// </summary>
        public static List<Tab_PowerUpTipsAttachRefineAll> GetPowerUpTipsAttachRefineAllByID(int nKey)
        {   
            // The empty test also runs when the table has been loaded but holds no keys, so such a
            // table calls InitTable_PowerUpTipsAttachRefineAll on every lookup.
            if (g_PowerUpTipsAttachRefineAll.Count == 0)
            {   
                InitTable_PowerUpTipsAttachRefineAll();
            }   
            if (g_PowerUpTipsAttachRefineAll.ContainsKey(nKey))
            {   
                return g_PowerUpTipsAttachRefineAll[nKey];
            }   
            // A key with no entry gives null, so callers must check before iterating the result.
            return null;        
        }          
          
    }
}
