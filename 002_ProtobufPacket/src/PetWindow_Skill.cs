/*
 * Drives the fellow skill tab: four fixed slots show the selected fellow's skills, and a scrolling
 * list shows the skill books in the backpack, sorted so the most useful come first. Clicking a
 * book records it as the selection, both as an item and as a guid. The learn and level-up buttons
 * then send packets built from the current fellow and that book. While the panel is enabled it
 * listens for fellow selection and backpack changes and rebuilds both lists. The selection is kept
 * by guid so it can be looked up again after each rebuild.
 */
using UnityEngine;
using Games.Table;
using Games.Item;
using System.Collections.Generic;

public class PetWindow_Skill : MonoBehaviour
{
	//======= 以下由MonoDeveloper代码生成 Begin =======//
	public ListWrapController m_SkillBookList;
	public UIGrid m_SkillGrid;
	public PetSkillItem m_PetSkillItem;
	public GameObject m_SkillBookObject;
	public KnapsackItem m_SkillBookItem;
	//======= 以上由MonoDeveloper代码生成 End =======//

	List<PetSkillItem> m_PetSkillItemObjects = new List<PetSkillItem>();
	List<PetSkillBookItem> m_PetSkillBookItemObjects = new List<PetSkillBookItem>();
	/// <summary>
	/// Filtered and sorted backpack books; the list control's index refers to this order, so it is
	/// replaced before InitList is called.
	/// </summary>
	List<Item> m_FellowSkillBooks = new List<Item>();

	Item m_SelectBook = null;

	Fellow m_CurFellow = null;
	/// <summary>
	/// ulong.MaxValue marks that no book is selected; m_SelectBook and this guid are set and
	/// cleared together.
	/// </summary>
	ulong m_SelectBookGuid = ulong.MaxValue;

	private static PetWindow_Skill m_Instance = null;
	public static PetWindow_Skill Instance()
	{
		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
		InitSkillList();
	}

	void OnEnable()
	{
		// Each time the panel opens it starts with the book picker closed and no book selected,
		// then refreshes before subscribing. OnDisable removes each of these three handlers.
		m_SkillBookObject.gameObject.SetActive(false);

		m_SelectBook = null;
		m_SelectBookGuid = ulong.MaxValue;
		m_SkillBookItem.Init_Empty();

		UpdateSkillList();
		UpdateSkillBookList();

		PetController.delFellowClick += UpdateSkillList;
		PetController.delFellowClick += UpdateSkillBookList;
		PlayerData.delegateBackPackItemChanged += UpdateSkillBookList;
	}

	void OnDisable()
	{
		PetController.delFellowClick -= UpdateSkillList;
		PetController.delFellowClick -= UpdateSkillBookList;
		PlayerData.delegateBackPackItemChanged -= UpdateSkillBookList;
	}

	void OnDestroy()
	{
		m_Instance = null;
	}

	public void InitSkillList()
	{
		Utils.CleanGrid(m_SkillGrid.gameObject);
		// Builds the slots once, at Awake, and names them "1000" through "1003". UpdateSkillList
		// only fills these existing objects and never creates new ones.
		for (int i = 0; i < 4; i++)//最大4个技能
		{
			GameObject item = AssetManager.InstantiateObjToParent(m_PetSkillItem.gameObject, m_SkillGrid.gameObject.transform, (i + 1000).ToString());
			if (item != null)
			{
				PetSkillItem ps = item.GetComponent<PetSkillItem>();
				if (ps != null)
				{
					ps.Init_Empty();
					m_PetSkillItemObjects.Add(ps);
				}
			}
		}
		m_SkillGrid.Reposition();
	}

	public void UpdateSkillList()
	{
		if (PetController.Instance() != null)
		{
			Fellow fellow = PetController.Instance().m_CurSelectFellow;
			if (fellow != null)
			{
				m_CurFellow = fellow;
				// The loop stops at the shorter of the slot list and the fellow's skill array. A
				// skill id of -1 marks an empty slot.
				for (int i = 0; i < m_PetSkillItemObjects.Count && i < fellow.Skills.Length; i++)
				{
					PetSkillItem ps = m_PetSkillItemObjects[i];
					if (ps != null)
					{
						int skillId = fellow.Skills[i];
						if (skillId != -1)
						{
							ps.Init_Skill(skillId, fellow);
						}
						else
						{
							ps.Init_Empty();
						}
					}
				}
			}
			else
			{
				m_CurFellow = null;
				for (int i = 0; i < m_PetSkillItemObjects.Count; i++)
				{
					PetSkillItem ps = m_PetSkillItemObjects[i];
					if (ps != null)
					{
						ps.Init_Empty();
					}
				}
			}
		}

		// The selected book is fetched again from the backpack by guid. If it has been used up or
		// is no longer valid, the selection and the preview item are cleared. Otherwise it is
		// reselected.
		if (m_SelectBookGuid != ulong.MaxValue)
		{
			Item item = GameManager.PlayerDataPool.BackPack.GetItemByGuid(m_SelectBookGuid);
			if (item != null && item.IsValid())
			{
				OnClickSkillBook(item);
				m_SelectBook = item;
				m_SkillBookItem.Init_Item(item);
			}
			else
			{
				m_SelectBook = null;
				m_SkillBookItem.Init_Empty();
			}
		}
	}

	public void UpdateSkillBookList()
	{
		ItemPack pack = GameManager.PlayerDataPool.BackPack;
		m_FellowSkillBooks = Games.Item.ItemTool.ItemFilter(pack, 2, 8);
		// Books that share a base skill the fellow already has go last, then books whose skill
		// type is already full, then the rest by priority from high to low. For example,
		// priorities 5 and 3 compare as 3.CompareTo(5) = -1, so the 5 comes first. With no fellow
		// selected, every pair compares equal.
		m_FellowSkillBooks.Sort(delegate(Item x, Item y)
		{
			if (m_CurFellow != null)
			{
				int skillId1 = GetFellowSkillId(x.DataID);
				int skillId2 = GetFellowSkillId(y.DataID);
				int typeId = m_CurFellow.GetAstrologyTypeId();

				// When both books give the same result for a check, the next check decides their order.
				bool own1 = m_CurFellow.IsOwnSameBaseSkill(skillId1);
				bool own2 = m_CurFellow.IsOwnSameBaseSkill(skillId2);
				if (own1 != own2)
					return own1 ? 1 : -1;
				bool full1 = m_CurFellow.IsSameTypeSkillFull(skillId1);
				bool full2 = m_CurFellow.IsSameTypeSkillFull(skillId2);
				if (full1 != full2)
					return full1 ? 1 : -1;
				return GetFellowSkillPriority(skillId2, typeId).CompareTo(GetFellowSkillPriority(skillId1, typeId));
			}
			return 0;
		});
		m_SkillBookList.InitList(m_FellowSkillBooks.Count, OnUpdateSkillBookItem);
	}

	public void OnUpdateSkillBookItem(GameObject item, int index)
	{
		if (null == item || null == m_FellowSkillBooks)
		{
			return;
		}

		if (index < 0 || index >= m_FellowSkillBooks.Count)
		{
			return;
		}

		Item backpackItem = m_FellowSkillBooks[index];
		PetSkillBookItem ps = item.GetComponent<PetSkillBookItem>();
		if (null == ps)
		{
			return;
		}

		ps.InitItem(backpackItem);
		m_PetSkillBookItemObjects.Add(ps);
		// Only the first row can be marked as recommended. After the sort, that row is the best
		// candidate, and it is marked only if it passes all three checks and its priority is above
		// 0.
		if (index == 0 && m_CurFellow != null)
		{
			int skillId = GetFellowSkillId(backpackItem.DataID);
			if (!m_CurFellow.IsOwnSameBaseSkill(skillId)
				&& !m_CurFellow.IsSameTypeSkillFull(skillId)
				&& GetFellowSkillPriority(skillId, m_CurFellow.GetAstrologyTypeId()) > 0)
			{
				ps.SetRecommend(true);
			}
		}

		// Rows are reused while scrolling, so the selected state is set again every time a row is
		// filled.
		ps.SetSelected(backpackItem.Guid == m_SelectBookGuid);
	}

	public void OnClickSkillBookOpen()
	{
		m_SkillBookObject.gameObject.SetActive(true);
	}

	public void OnClickSkillBookOK()
	{
		m_SelectBook = null;
		m_SelectBookGuid = ulong.MaxValue;
		m_SkillBookItem.Init_Empty();

		m_SkillBookObject.gameObject.SetActive(false);

		UpdateSkillBookList();
	}

	public void OnClickSkillBook(Item item)
	{
		if (item == null)
		{
			return;
		}

		// Walks the rows that have been created so far. The matching row is highlighted and
		// becomes the selection, and every other row is unhighlighted.
		for (int i = 0; i < m_PetSkillBookItemObjects.Count; i++)
		{
			PetSkillBookItem ps = m_PetSkillBookItemObjects[i];
			if (ps != null)
			{
				Item curItem = ps.GetItem();
				if (curItem != null && curItem.Guid == item.Guid)
				{
					ps.SetSelected(true);
					m_SelectBook = item;
					m_SelectBookGuid = item.Guid;
					m_SkillBookItem.Init_Item(item);
				}
				else
				{
					ps.SetSelected(false);
				}
			}
		}

	}

	public void OnClickLearnSkill()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		if (m_SelectBook == null)
		{
			Utils.CentreNotice("#{1658}");
			return;
		}

		int skillId = GetFellowSkillId(m_SelectBook.DataID);
		// If the fellow's slots for this skill type are already full, the player must confirm
		// before the packet is sent. Otherwise the packet is sent right away.
		if (m_CurFellow.IsSameTypeSkillFull(skillId))
		{
			MessageBoxController.OpenOKCancelBox(5754, -1, OnClickLearnSkillOK);
		}
		else
		{
			OnClickLearnSkillOK();
		}
	}

	public void OnClickLearnSkillOK()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		if (m_SelectBook == null)
		{
			return;
		}

		CG_FELLOW_LEARN_SKILL_PAK pak = new CG_FELLOW_LEARN_SKILL_PAK();
		pak.data.fellowguid = m_CurFellow.Guid;
		pak.data.itemguid = m_SelectBook.Guid;
		// The server receives the fellow and book guids; skillid is left at 0.
		pak.data.skillid = 0;
		pak.SendPacket();
	}


	public void OnClickLevelUpSkill()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		if (m_SelectBook == null)
		{
			Utils.CentreNotice("#{1658}");
			return;
		}

		// Follows a chain of lookups. The book gives a base skill id, the fellow's owned skill
		// with that base gives the current skill, and that skill gives the next-level id. The
		// table row for the next level then supplies the level and item count shown in the
		// confirmation. Each step ends early when it returns -1 or null.
		int skillBookId = GetFellowBaseSkillIdByItemId(m_SelectBook.DataID);
		if ( skillBookId == -1)
		{
			return;
		}

		int ownedSkillId = m_CurFellow.GetOwnSkillIdByBaseId(skillBookId);
		if (ownedSkillId == -1)
		{
			Utils.CentreNotice("#{806}");
			return;
		}

		int nextId = Fellow.GetFellowNextSkillId(ownedSkillId);
		if (nextId == -1)
		{
			Utils.CentreNotice("#{2734}");
			return;
		}

		Tab_FellowSkill skill = TableManager.GetFellowSkillByID(nextId, 0);
		if (skill == null)
		{
			return;
		}

		string content = StrDictionary.GetClientDictionaryString("#{2835}", skill.Level, skill.ItemNum);
		MessageBoxController.OpenOKCancelBox(content, string.Empty, OnClickLevelUpSkillOK);
	}

	public void OnClickLevelUpSkillOK()
	{
		if (m_CurFellow == null)
		{
			return;
		}

		if (m_SelectBook == null)
		{
			Utils.CentreNotice("#{1658}");
			return;
		}

		CG_FELLOW_LEVELUP_SKILL_PAK pak = new CG_FELLOW_LEVELUP_SKILL_PAK();
		pak.data.fellowguid = m_CurFellow.Guid;
		pak.data.itemguid = m_SelectBook.Guid;
		pak.data.skillid = 0;
		pak.SendPacket();
	}

	public int GetFellowBaseSkillIdByItemId(int itemId)
	{
		Dictionary<int, List<Tab_FellowSkill>> skills = TableManager.GetFellowSkill();
		// Only the first entry of each table list is checked. The entry must use this item and be
		// its own base (BaseId equals Id). The first match found in dictionary order is returned,
		// or -1 if none matches.
		foreach (var pair in skills)
		{
			if (pair.Value[0] != null
				&& pair.Value[0].ItemId == itemId
				&& pair.Value[0].BaseId == pair.Value[0].Id)
			{
				return pair.Value[0].Id;
			}
		}
		return -1;
	}

	public int GetFellowSkillId(int skillBookId)
	{
		Dictionary<int, List<Tab_FellowSkill>> skills = TableManager.GetFellowSkill();
		foreach (var pair in skills)
		{
			// Returns the level-1 skill that this book item teaches, or -1 when no such skill
			// exists.
			if (pair.Value[0].ItemId ==  skillBookId && pair.Value[0].Level == 1)
			{
				return pair.Value[0].Id;
			}
		}
		return -1;
	}

	public int GetFellowSkillPriority(int skillId, int astrologyTypeId)
	{
		Tab_FellowSkill skill = TableManager.GetFellowSkillByID(skillId, 0);
		if (skill != null)
		{
			// The astrology type id starts at 1, but the priority index starts at 0, so type 2
			// reads index 1. A skill with no table row returns -1, which sorts below every real
			// priority.
			return skill.GetPrioritybyIndex(astrologyTypeId - 1);
		}
		return -1;
	}

	public void OnClickCombine()
	{
	}

	public void OnClickOpenDesc()
	{
		if (PetController.Instance() != null)
		{
			PetController.Instance().ShowExplain(StrDictionary.GetClientDictionaryString("#{843}"),
                StrDictionary.GetClientDictionaryString("#{875}"));
		}
	}
}
