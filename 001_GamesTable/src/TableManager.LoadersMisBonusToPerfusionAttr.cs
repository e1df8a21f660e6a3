/*
 * Fills the static row tables of TableManager, one method per table type. Each method asks its
 * Tab_ type to load rows into a temporary dictionary of untyped lists, then copies those lists,
 * cast to the row type, into the matching g_ field. Every method follows the same steps: clear the
 * field, load, and on success convert key by key. Each returns the loader's success flag. The
 * methods share no state beyond their own g_ field, so the shown code puts no order on calling
 * them, but each must have run and returned true before its field holds rows.
 */
using System.Collections.Generic;

namespace Games.Table
{
	public partial class TableManager
	{
		/// <summary>
		/// Rebuilds g_MisBonus from Tab_MisBonus.LoadTable and returns true only when that loader
		/// reports success. On failure the field is left empty rather than holding its previous
		/// rows.
		/// </summary>
		public static bool InitTable_MisBonus()
		{
			// Clearing first means a reload replaces old rows instead of merging with them. It
			// also keeps the later Add calls from meeting keys left over from an earlier load.
			TableManager.g_MisBonus.Clear();
			// Temporary buffer the loader fills. Rows reach g_MisBonus only after the whole load
			// succeeds, so a load that fails partway leaves none of its rows in the field.
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			// Overwritten in both branches below, so this initial false is never what gets
			// returned.
			bool result = false;
			if (!Tab_MisBonus.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				// Keys come from a Dictionary, so they are distinct, and the field was just
				// cleared, so each Add below gets a new key. A successful load with no entries
				// skips this loop and still returns true with an empty table.
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisBonus> list = new List<Tab_MisBonus>();
					// Element order is kept. If key 7 maps to two loaded objects, the list stored
					// under key 7 holds the same two rows in the same order.
					foreach (object current2 in current.Value)
					{
						// This is a direct cast, so an element that is not a Tab_MisBonus throws
						// InvalidCastException. The exception ends the method with every key added
						// before it still in the field.
						list.Add((Tab_MisBonus)current2);
					}
					TableManager.g_MisBonus.Add(current.Key, list);
				}
				// Reached only after every key has been copied.
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Same clear, load and copy steps as InitTable_MisBonus, applied to g_MisChapter and
		/// Tab_MisChapter. A false result from the loader leaves g_MisChapter empty.
		/// </summary>
		public static bool InitTable_MisChapter()
		{
			TableManager.g_MisChapter.Clear();
			// Filled only by Tab_MisChapter.LoadTable; nothing else writes to it.
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisChapter.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisChapter> list = new List<Tab_MisChapter>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisChapter)current2);
					}
					TableManager.g_MisChapter.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisChoose. The return value is exactly the success flag of
		/// Tab_MisChoose.LoadTable.
		/// </summary>
		public static bool InitTable_MisChoose()
		{
			TableManager.g_MisChoose.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisChoose.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisChoose> list = new List<Tab_MisChoose>();
					foreach (object current2 in current.Value)
					{
						// Each loaded object must really be a Tab_MisChoose, or the cast throws
						// partway through the copy.
						list.Add((Tab_MisChoose)current2);
					}
					TableManager.g_MisChoose.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisCollectItem from its loader. Previous rows are discarded even when the new
		/// load fails.
		/// </summary>
		public static bool InitTable_MisCollectItem()
		{
			TableManager.g_MisCollectItem.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisCollectItem.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisCollectItem> list = new List<Tab_MisCollectItem>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisCollectItem)current2);
					}
					// One entry per loaded key, holding that key's rows in loader order.
					TableManager.g_MisCollectItem.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisCopyScene. A loader success with zero keys yields true and an empty table.
		/// </summary>
		public static bool InitTable_MisCopyScene()
		{
			TableManager.g_MisCopyScene.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisCopyScene.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisCopyScene> list = new List<Tab_MisCopyScene>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisCopyScene)current2);
					}
					TableManager.g_MisCopyScene.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisDelivery. The field is cleared before loading, so a failed load returns
		/// false with no rows.
		/// </summary>
		public static bool InitTable_MisDelivery()
		{
			TableManager.g_MisDelivery.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisDelivery.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					// A fresh list per key, so no two keys share a list instance.
					List<Tab_MisDelivery> list = new List<Tab_MisDelivery>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisDelivery)current2);
					}
					TableManager.g_MisDelivery.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisDictionary from Tab_MisDictionary.LoadTable, converting each key's untyped
		/// list into a typed one.
		/// </summary>
		public static bool InitTable_MisDictionary()
		{
			TableManager.g_MisDictionary.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisDictionary.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisDictionary> list = new List<Tab_MisDictionary>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisDictionary)current2);
					}
					TableManager.g_MisDictionary.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisExploration, following the same buffer-then-copy order as the other
		/// loaders here.
		/// </summary>
		public static bool InitTable_MisExploration()
		{
			TableManager.g_MisExploration.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisExploration.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisExploration> list = new List<Tab_MisExploration>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisExploration)current2);
					}
					// Only runs on the success branch, so the field never mixes rows from a failed
					// load.
					TableManager.g_MisExploration.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisKillMonster and reports whether Tab_MisKillMonster.LoadTable succeeded.
		/// </summary>
		public static bool InitTable_MisKillMonster()
		{
			TableManager.g_MisKillMonster.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisKillMonster.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisKillMonster> list = new List<Tab_MisKillMonster>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisKillMonster)current2);
					}
					TableManager.g_MisKillMonster.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisLevelUp. A key mapped to an empty object list still gets an entry, holding
		/// an empty list.
		/// </summary>
		public static bool InitTable_MisLevelUp()
		{
			TableManager.g_MisLevelUp.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisLevelUp.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisLevelUp> list = new List<Tab_MisLevelUp>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisLevelUp)current2);
					}
					TableManager.g_MisLevelUp.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisLimit from its loader's output, one typed list per key.
		/// </summary>
		public static bool InitTable_MisLimit()
		{
			TableManager.g_MisLimit.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisLimit.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisLimit> list = new List<Tab_MisLimit>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisLimit)current2);
					}
					TableManager.g_MisLimit.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisLootItem. Calling it again replaces the whole table rather than adding to
		/// it.
		/// </summary>
		public static bool InitTable_MisLootItem()
		{
			TableManager.g_MisLootItem.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisLootItem.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisLootItem> list = new List<Tab_MisLootItem>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisLootItem)current2);
					}
					TableManager.g_MisLootItem.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisMultiCopyScene. This table is filled independently of g_MisCopyScene;
		/// neither method reads the other's field.
		/// </summary>
		public static bool InitTable_MisMultiCopyScene()
		{
			TableManager.g_MisMultiCopyScene.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisMultiCopyScene.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisMultiCopyScene> list = new List<Tab_MisMultiCopyScene>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisMultiCopyScene)current2);
					}
					TableManager.g_MisMultiCopyScene.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisPickItem, with a false result and an empty field when the loader fails.
		/// </summary>
		public static bool InitTable_MisPickItem()
		{
			TableManager.g_MisPickItem.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisPickItem.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisPickItem> list = new List<Tab_MisPickItem>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisPickItem)current2);
					}
					TableManager.g_MisPickItem.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisQA from Tab_MisQA.LoadTable, keeping each key's row order.
		/// </summary>
		public static bool InitTable_MisQA()
		{
			TableManager.g_MisQA.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisQA.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisQA> list = new List<Tab_MisQA>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisQA)current2);
					}
					TableManager.g_MisQA.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MisSurpriseInfo. The loader's output is only read through the temporary
		/// dictionary, so the field is touched just by Clear and Add.
		/// </summary>
		public static bool InitTable_MisSurpriseInfo()
		{
			TableManager.g_MisSurpriseInfo.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MisSurpriseInfo.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MisSurpriseInfo> list = new List<Tab_MisSurpriseInfo>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MisSurpriseInfo)current2);
					}
					TableManager.g_MisSurpriseInfo.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MoShenJiangLinBoss from Tab_MoShenJiangLinBoss.LoadTable and returns the
		/// loader's success flag.
		/// </summary>
		public static bool InitTable_MoShenJiangLinBoss()
		{
			TableManager.g_MoShenJiangLinBoss.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MoShenJiangLinBoss.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MoShenJiangLinBoss> list = new List<Tab_MoShenJiangLinBoss>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MoShenJiangLinBoss)current2);
					}
					TableManager.g_MoShenJiangLinBoss.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_MountBase, clearing it first so stale rows cannot survive a reload.
		/// </summary>
		public static bool InitTable_MountBase()
		{
			TableManager.g_MountBase.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_MountBase.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_MountBase> list = new List<Tab_MountBase>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_MountBase)current2);
					}
					TableManager.g_MountBase.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_NpcAttr. This table is filled separately from g_NpcAttrMount, which has its
		/// own loader below.
		/// </summary>
		public static bool InitTable_NpcAttr()
		{
			TableManager.g_NpcAttr.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_NpcAttr.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_NpcAttr> list = new List<Tab_NpcAttr>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_NpcAttr)current2);
					}
					TableManager.g_NpcAttr.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_NpcAttrMount from Tab_NpcAttrMount.LoadTable, one typed list per key.
		/// </summary>
		public static bool InitTable_NpcAttrMount()
		{
			TableManager.g_NpcAttrMount.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_NpcAttrMount.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_NpcAttrMount> list = new List<Tab_NpcAttrMount>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_NpcAttrMount)current2);
					}
					TableManager.g_NpcAttrMount.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_NpcDialog. Rows stay grouped under the key the loader gave them, in loader
		/// order.
		/// </summary>
		public static bool InitTable_NpcDialog()
		{
			TableManager.g_NpcDialog.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_NpcDialog.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_NpcDialog> list = new List<Tab_NpcDialog>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_NpcDialog)current2);
					}
					TableManager.g_NpcDialog.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_NpcPaoPao and returns false, with the field empty, when its loader fails.
		/// </summary>
		public static bool InitTable_NpcPaoPao()
		{
			TableManager.g_NpcPaoPao.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_NpcPaoPao.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_NpcPaoPao> list = new List<Tab_NpcPaoPao>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_NpcPaoPao)current2);
					}
					TableManager.g_NpcPaoPao.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_OldAccountPlayerPacket. The copy casts every loaded object to
		/// Tab_OldAccountPlayerPacket.
		/// </summary>
		public static bool InitTable_OldAccountPlayerPacket()
		{
			TableManager.g_OldAccountPlayerPacket.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_OldAccountPlayerPacket.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_OldAccountPlayerPacket> list = new List<Tab_OldAccountPlayerPacket>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_OldAccountPlayerPacket)current2);
					}
					TableManager.g_OldAccountPlayerPacket.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_OpenBoxKey from its loader, replacing any rows from an earlier call.
		/// </summary>
		public static bool InitTable_OpenBoxKey()
		{
			TableManager.g_OpenBoxKey.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_OpenBoxKey.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_OpenBoxKey> list = new List<Tab_OpenBoxKey>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_OpenBoxKey)current2);
					}
					TableManager.g_OpenBoxKey.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds g_PerfusionAttr with the same clear, load and copy steps as every other method
		/// here.
		/// </summary>
		public static bool InitTable_PerfusionAttr()
		{
			TableManager.g_PerfusionAttr.Clear();
			Dictionary<int, List<object>> dictionary = new Dictionary<int, List<object>>();
			bool result = false;
			if (!Tab_PerfusionAttr.LoadTable(dictionary))
			{
				result = false;
			}
			else
			{
				foreach (KeyValuePair<int, List<object>> current in dictionary)
				{
					List<Tab_PerfusionAttr> list = new List<Tab_PerfusionAttr>();
					foreach (object current2 in current.Value)
					{
						list.Add((Tab_PerfusionAttr)current2);
					}
					// Each key is added once, since the keys come from a Dictionary and the field
					// was cleared at the start.
					TableManager.g_PerfusionAttr.Add(current.Key, list);
				}
				result = true;
			}
			return result;
		}
	}
}
