/*
 * Runs a title panel. On enable it publishes itself through Instance, shows the equipped title and
 * the lock state, and rebuilds one list row per title-type group from table data. It then selects
 * the first row. Selecting a row moves the highlight, fills the description and remaining-time
 * labels, toggles an attribute frame listing the title's positive stats, and sets which of the
 * change and remove buttons is visible. A once-per-second repeat keeps the time label current when
 * less than an hour remains. Button handlers send change, unequip or lock packets. ExcGoodsCompare
 * orders exchange-shop entries by ShowSort, with -1 placed last.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class TitleWindow : MonoBehaviour
{
	/// <summary>
	/// Height of one attribute row. The attribute background is sized as rows times this plus 14,
	/// so 3 rows give 3 * 52 + 14 = 170.
	/// </summary>
	private const int TitleAttrItemHeight = 52;
	public GameObject m_TitleItem = null;
	public GameObject m_TitleAttrItem = null;

	public UITable m_TitleTable = null;

	public GameObject m_TitleAttrFrame = null;
	public UIGrid m_TitleAttrGrid = null;
	public GameObject m_TitleNoAttr = null;
	public UISprite m_TitleAttrBG = null;

	public UILabel m_CurTitleLabel = null;
	public GameObject m_LockBtn = null;
	public GameObject m_UnlockBtn = null;

	public UILabel m_TitleTimeLabel = null;
	public UILabel m_TitleDescLabel = null;
	public GameObject m_ChangeBtn = null;
	public GameObject m_RemoveBtn = null;


	/// <summary>
	/// Set in OnEnable and cleared in OnDisable, so Instance() returns null while the window is
	/// inactive.
	/// </summary>
	private static TitleWindow m_Instance = null;
	public static TitleWindow Instance()
	{
		return m_Instance;
	}

	/// <summary>
	/// Holds the first entry of each non-empty title-type group. UpdateTitleList clears and refills
	/// it on every rebuild.
	/// </summary>
	List<Games.Table.Tab_TitleType> m_TitleTypeInfo = new List<Games.Table.Tab_TitleType>();

	/// <summary>
	/// Id of the selected owned title. It is -1 before any selection and after a type row (no owned
	/// title) is selected. The buttons, the time refresh and the attribute frame all read it.
	/// </summary>
	int m_ChooseTitleId = -1;	

	/// <summary>
	/// UpdateCurTitle runs before any row is selected. UpdateTitleList then selects the first row,
	/// and HandleTitleItemClick sets the change and remove buttons again for that row.
	/// </summary>
	void OnEnable()
	{
		m_Instance = this;
		UpdateCurTitle();
		UpdateTitleLock();
		UpdateTitleList();
	}

	/// <summary>
	/// Does nothing without a main player. An empty title name falls back to a dictionary string.
	/// Exactly one of the change and remove buttons ends up active: remove only when the selection
	/// equals the equipped id, which includes both being -1.
	/// </summary>
	public void UpdateCurTitle()
	{
		if(ObjManager.MainPlayer == null)
		{
			return;
		}

		string szCurTitleName = GameManager.PlayerDataPool.TitleInfo.GetTitleName(ObjManager.MainPlayer.CurTitleId);
		if(string.IsNullOrEmpty(szCurTitleName))
		{
			m_CurTitleLabel.text = StrDictionary.GetClientDictionaryString("#{4168}");
		}
		else
		{
			m_CurTitleLabel.text = szCurTitleName;
		}
		m_ChangeBtn.SetActive(m_ChooseTitleId != ObjManager.MainPlayer.CurTitleId);
		m_RemoveBtn.SetActive(m_ChooseTitleId == ObjManager.MainPlayer.CurTitleId);
	}

	/// <summary>
	/// The lock and unlock buttons are always opposite, driven by the same flag.
	/// </summary>
	public void UpdateTitleLock()
	{
		m_LockBtn.SetActive(GameManager.PlayerDataPool.TitleInfo.IsLockCurrent);
		m_UnlockBtn.SetActive(!GameManager.PlayerDataPool.TitleInfo.IsLockCurrent);
	}

	public void UpdateTitleList()
	{
		m_TitleTypeInfo.Clear();
		// Each table entry is a group of title types; null or empty groups are skipped.
		foreach(var v in Games.Table.TableManager.GetTitleType())
		{
			if(v.Value == null || v.Value.Count <= 0)
			{
				continue;
			}
			m_TitleTypeInfo.Add(v.Value[0]);
		}
		// The comparer decides the order in which rows are created below.
		m_TitleTypeInfo.Sort(new TitleTypeCompare());

		// Clears the previous rows while keeping the attribute frame that lives under the same
		// table.
		CleanTitleItem();

		TitleItem firstItem = null;

		for(int i = 0; i < m_TitleTypeInfo.Count; ++i)
		{
			GameObject objItem = null;
			// -1 means the player owns no title of this type, so the row shows the type instead of
			// a title.
			int nId = GameManager.PlayerDataPool.TitleInfo.GetTitleByType(m_TitleTypeInfo[i].Id);
			if(nId == -1)
			{
				// The row name encodes its position: owned rows get i * 100 and type-only rows get
				// i * 100 + 10000000. For example, index 2 gives "200" or "10000200".
				// ShowTitleAttrFrame later parses this name.
				objItem = AssetManager.InstantiateObjToParent(m_TitleItem, m_TitleTable.transform, (i * 100 + 10000000).ToString());
			}
			else
			{
				objItem = AssetManager.InstantiateObjToParent(m_TitleItem, m_TitleTable.transform, (i * 100).ToString());
			}

			// Rows that fail to instantiate or lack a TitleItem are skipped. The rest keep their
			// index-based names, so gaps can appear.
			if(objItem == null)
			{
				continue;
			}

			TitleItem titleItem = objItem.GetComponent<TitleItem>();
			if(titleItem == null)
			{
				continue;
			}

			// Owned rows are initialised with the title id, type-only rows with the type id; the
			// row's TitleItemType later chooses the click branch.
			if(nId == -1)
			{
				titleItem.InitTitleType(m_TitleTypeInfo[i].Id);
			}
			else
			{
				titleItem.InitTitleItem(nId);
			}

			// Remembers the first row actually created, which is selected after layout.
			if(firstItem == null)
			{
				firstItem = titleItem;
			}
		}

		m_TitleTable.Reposition();

		// Selecting the first row fills the description, time, attribute frame and buttons for it.
		HandleTitleItemClick(firstItem);
	}

	void OnDisable()
	{
		m_Instance = null;
	}

	public void HandleTitleItemClick(TitleItem item)
	{
		if(ObjManager.MainPlayer == null)
		{
			return;
		}

		// Every row under the table is re-highlighted, so only the clicked item is marked as
		// chosen.
		TitleItem[] items = m_TitleTable.GetComponentsInChildren<TitleItem>();
		for(int i = 0; i < items.Length; ++i)
		{
			items[i].UpdateChoose(items[i] == item);
		}

		if(item.TitleItemType == TitleItem.eTitleItemType.TYPE_TITLE)
		{
			// Title data is looked up before the selection changes. If it is missing, the
			// selection, labels and buttons keep their previous state.
			Games.Table.Tab_TitleData titleData = Games.Table.TableManager.GetTitleDataByID(item.TitleId, 0);
			if(titleData == null)
			{
				return;
			}

			// Clicking the already-selected title again gives false here. The frame then toggles:
			// it shows only if it was hidden, otherwise it hides.
			bool bForceShowAttr = !(m_ChooseTitleId == item.TitleId);
			m_ChooseTitleId = item.TitleId;
			m_TitleDescLabel.text = titleData.TitleDesc;

			//可用时间;
			if(titleData.OwnerTime == -1)
			{
				// OwnerTime -1 means the title never expires. A fixed text is shown and any
				// running countdown is stopped.
				m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4124}");
				CancelInvoke("UpdateFashionTime");
			}
			else
			{
				// With no creation time the method returns here, leaving the attribute frame and
				// buttons untouched for this click.
				int nCreateTime = GameManager.PlayerDataPool.TitleInfo.GetCreateTime(m_ChooseTitleId);
				if(nCreateTime == -1)
				{
					return;
				}
				// OwnerTime is in minutes and times 60 gives seconds; the seconds elapsed since
				// creation are subtracted. For example, OwnerTime 120 created 1000 s ago gives
				// 7200 - 1000 = 6200 s, which takes the hour branch and shows 6200 / 3600 = 1.
				int nSecs = titleData.OwnerTime * 60 - (GameManager.ServerAnsiTime - nCreateTime);
				// Days and hours are shown once, truncated to whole units. Below an hour the label
				// is refreshed every second by UpdateFashionTime.
				if(nSecs >= 24 * 60 * 60)
				{
					m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4125}", nSecs / (24 * 60 * 60));
					CancelInvoke("UpdateFashionTime");
				}
				else if(nSecs >= 3600)
				{
					m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4126}", nSecs / 3600);
					CancelInvoke("UpdateFashionTime");
				}
				else if(nSecs >= 60)
				{
					m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", nSecs / 60);
					// Zero delay makes the first refresh happen immediately, then once per second.
					InvokeRepeating("UpdateFashionTime", 0.0f, 1.0f);
				}
				else if(nSecs > 0)
				{
					m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", nSecs);
					InvokeRepeating("UpdateFashionTime", 0.0f, 1.0f);
				}
				else
				{
					// Expired or zero time shows nothing and stops the countdown.
					m_TitleTimeLabel.text = string.Empty;
					CancelInvoke("UpdateFashionTime");
				}
			}
			

			if( bForceShowAttr || !m_TitleAttrFrame.activeSelf)
			{
				ShowTitleAttrFrame(item.name);
			}
			else
			{
				HideTitleAttrFrame();
			}
			m_ChangeBtn.SetActive(m_ChooseTitleId != ObjManager.MainPlayer.CurTitleId);
			m_RemoveBtn.SetActive(m_ChooseTitleId == ObjManager.MainPlayer.CurTitleId);
		}
		else
		{
			// A type row clears the selection, so OnChangeTitleClick will show a notice instead of
			// sending a packet.
			m_ChooseTitleId = -1;
			Games.Table.Tab_TitleType titleType = Games.Table.TableManager.GetTitleTypeByID(item.TitleType, 0);
			if(titleType == null)
			{
				return;
			}
			m_TitleDescLabel.text = titleType.TypeDesc;

			m_TitleTimeLabel.text = string.Empty;

			HideTitleAttrFrame();

			// For type rows the change button is forced visible and remove hidden, regardless of
			// the equipped title.
			m_ChangeBtn.SetActive(true);
			m_RemoveBtn.SetActive(false);
		}
	}

	/// <summary>
	/// Invoked by name through the strings in InvokeRepeating and CancelInvoke, so renaming it
	/// silently stops the countdown. It repeats the remaining-seconds arithmetic for
	/// m_ChooseTitleId, showing only minutes or seconds, and cancels itself once the value reaches
	/// zero or below.
	/// </summary>
	void UpdateFashionTime()
	{
		Games.Table.Tab_TitleData titleData = Games.Table.TableManager.GetTitleDataByID(m_ChooseTitleId, 0);
		if(titleData == null)
		{
			return;
		}

		int nCreateTime = GameManager.PlayerDataPool.TitleInfo.GetCreateTime(m_ChooseTitleId);
		if(nCreateTime == -1)
		{
			return;
		}
		int nSecs = titleData.OwnerTime * 60 - (GameManager.ServerAnsiTime - nCreateTime);
		if(nSecs >= 60)
		{
			m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4127}", nSecs / 60);
		}
		else if (nSecs > 0)
		{
			m_TitleTimeLabel.text = StrDictionary.GetClientDictionaryString("#{4128}", nSecs);
		}
		else
		{
			m_TitleTimeLabel.text = string.Empty;
			CancelInvoke("UpdateFashionTime");
		}
	}

	public void OnChangeTitleClick()
	{
		// -1 means no owned title is selected (nothing clicked yet, or a type row was clicked).
		if(m_ChooseTitleId == -1)
		{
			Utils.CentreNotice(4169);
			return;
		}
		new CG_CHANGE_TITLE_PAK { data ={ TitleId = m_ChooseTitleId}}.SendPacket();
	}

	public void OnRemoveTitleClick()
	{
		if(ObjManager.MainPlayer == null)
		{
			return;
		}
		// -1 means no title is equipped, so a notice is shown instead of sending the unequip
		// packet.
		if(ObjManager.MainPlayer.CurTitleId == -1)
		{
			Utils.CentreNotice(5722);
			return;
		}
		CG_TITLE_UNEQUIP_PAK pakUnequip = new CG_TITLE_UNEQUIP_PAK();
		pakUnequip.SendPacket();
	}

	public void OnLockTitleClick()
	{
		// Sends the opposite of the current flag: 0 when locked, 1 when unlocked.
		new CG_LOCK_CURTITLE_PAK { data = { IsLock = GameManager.PlayerDataPool.TitleInfo.IsLockCurrent ? 0 : 1}}.SendPacket();
	}

	/// <summary>
	/// Takes the clicked row's GameObject name. A name that does not parse as an integer returns
	/// before the frame is shown.
	/// </summary>
	void ShowTitleAttrFrame(string szChooseName)
	{
		Games.Table.Tab_TitleData titleData = Games.Table.TableManager.GetTitleDataByID(m_ChooseTitleId, 0);
		if(titleData == null)
		{
			return;
		}

		int nChooseIndex = -1;
		if(!int.TryParse(szChooseName, out nChooseIndex))
		{
			return;
		}

        m_TitleAttrFrame.SetActive(true);
        // The frame is renamed to the row number plus one, so row "200" gives a frame named "201".
        m_TitleAttrFrame.name = (nChooseIndex + 1).ToString();

        Games.Table.Tab_TitleAttr attr = Games.Table.TableManager.GetTitleAttrByID(titleData.AttrId, 0);
        // With no attribute entry a placeholder is shown, old rows are cleared and the background
        // gets a fixed height of 100.
        if(attr == null)
        {
            m_TitleNoAttr.SetActive(true);
            Utils.CleanGrid(m_TitleAttrGrid.gameObject);
            m_TitleAttrBG.height = 100;
            m_TitleTable.Reposition();
            return;
        }
        m_TitleNoAttr.SetActive(false);

        Utils.CleanGrid(m_TitleAttrGrid.gameObject);
        // Counts the rows created; it is also each row's index and name.
        int nCurCount = 0;
        // Only positive flat values get a row; zero and negative values are skipped.
        if( attr.MaxHP > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.MAXHP, attr.MaxHP);
            nCurCount++;
        }
        if( attr.MaxMP > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.MAXMP, attr.MaxMP);
            nCurCount++;
        }
        if( attr.Attack > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ATTACK, attr.Attack);
            nCurCount++;
        }
        if( attr.Defense > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DEFENSE, attr.Defense);
            nCurCount++;
        }
        if( attr.Hit > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HIT, attr.Hit);
            nCurCount++;
        }
        if( attr.Dodge > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DODGE, attr.Dodge);
            nCurCount++;
        }
        if( attr.Critical > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRITICAL, attr.Critical);
            nCurCount++;
        }
        if( attr.Decritical > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DECRITICAL, attr.Decritical);
            nCurCount++;
        }
        if( attr.CritDamageAdd > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRIDAMAGEADD, attr.CritDamageAdd);
            nCurCount++;
        }
        if( attr.CritDamageDec > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRIDAMAGEDEC, attr.CritDamageDec);
            nCurCount++;
        }
        if( attr.DizzyAttack > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DIZZYATTACK, attr.DizzyAttack);
            nCurCount++;
        }
        if( attr.CharmAttack > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CHARMATTACK, attr.CharmAttack);
            nCurCount++;
        }
        if( attr.LethargyAttack > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.LETHARGYATTACK, attr.LethargyAttack);
            nCurCount++;
        }
        if( attr.HaltAttack > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HALTATTCAK, attr.HaltAttack);
            nCurCount++;
        }
        if( attr.DizzyDef > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DIZZYDEF, attr.DizzyDef);
            nCurCount++;
        }
        if( attr.CharmDef > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CHARMDEF, attr.CharmDef);
            nCurCount++;
        }
        if( attr.LethargyDef > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.LETHARGYDEF, attr.LethargyDef);
            nCurCount++;
        }
        if( attr.HaltDef > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HALTDEF, attr.HaltDef);
            nCurCount++;
        }
        if( attr.AllDebuffAtt > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ALLDEBUFFATTACK, attr.AllDebuffAtt);
            nCurCount++;
        }
        if( attr.AllDebuffDef > 0 )
        {
            CreateAttrItem(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ALLDEBUFFDEF, attr.AllDebuffDef);
            nCurCount++;
        }

        // Percentage rows reuse the same attribute types through CreateAttrItemPer and always come
        // after all flat rows.
        if( attr.MaxHPPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.MAXHP, attr.MaxHPPer);
            nCurCount++;
        }
        if( attr.MaxMPPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.MAXMP, attr.MaxMPPer);
            nCurCount++;
        }
        if( attr.AttackPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ATTACK, attr.AttackPer);
            nCurCount++;
        }
        if( attr.DefensePer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DEFENSE, attr.DefensePer);
            nCurCount++;
        }
        if( attr.HitPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HIT, attr.HitPer);
            nCurCount++;
        }
        if( attr.DodgePer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DODGE, attr.DodgePer);
            nCurCount++;
        }
        if( attr.CriticalPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRITICAL, attr.CriticalPer);
            nCurCount++;
        }
        if( attr.DecriticalPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DECRITICAL, attr.DecriticalPer);
            nCurCount++;
        }
        if( attr.CritDamageAddPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRIDAMAGEADD, attr.CritDamageAddPer);
            nCurCount++;
        }
        if( attr.CritDamageDecPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CRIDAMAGEDEC, attr.CritDamageDecPer);
            nCurCount++;
        }
        if( attr.DizzyAttackPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DIZZYATTACK, attr.DizzyAttackPer);
            nCurCount++;
        }
        if( attr.CharmAttackPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CHARMATTACK, attr.CharmAttackPer);
            nCurCount++;
        }
        if( attr.LethargyAttackPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.LETHARGYATTACK, attr.LethargyAttackPer);
            nCurCount++;
        }
        if( attr.HaltAttackPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HALTATTCAK, attr.HaltAttackPer);
            nCurCount++;
        }
        if( attr.DizzyDefPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.DIZZYDEF, attr.DizzyDefPer);
            nCurCount++;
        }
        if( attr.CharmDefPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.CHARMDEF, attr.CharmDefPer);
            nCurCount++;
        }
        if( attr.LethargyDefPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.LETHARGYDEF, attr.LethargyDefPer);
            nCurCount++;
        }
        if( attr.HaltDefPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.HALTDEF, attr.HaltDefPer);
            nCurCount++;
        }
        if( attr.AllDebuffAttPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ALLDEBUFFATTACK, attr.AllDebuffAttPer);
            nCurCount++;
        }
        if( attr.AllDebuffDefPer > 0.0f )
        {
            CreateAttrItemPer(nCurCount, Games.GlobeDefine.COMBATATTRTYPE.ALLDEBUFFDEF, attr.AllDebuffDefPer);
            nCurCount++;
        }

        m_TitleAttrGrid.Reposition();
        // The background height follows the row count, for example 4 rows give 4 * 52 + 14 = 222.
        m_TitleAttrBG.height = nCurCount * TitleAttrItemHeight + 14;
        // The table is laid out again because the frame's height changed.
        m_TitleTable.Reposition();
	}

	/// <summary>
	/// Clears the attribute rows, hides the frame and re-lays out the table so the remaining rows
	/// close up.
	/// </summary>
	void HideTitleAttrFrame()
	{
		Utils.CleanGrid(m_TitleAttrGrid.gameObject);
		m_TitleAttrFrame.SetActive(false);
		m_TitleTable.Reposition();
	}

	/// <summary>
	/// Names the row by index and fills it with a flat value. A failed instantiation or missing
	/// component returns silently, but the caller still counts that row.
	/// </summary>
	void CreateAttrItem(int index, Games.GlobeDefine.COMBATATTRTYPE attrtype, int attrvalue)
	{
		GameObject objItem = AssetManager.InstantiateObjToParent(m_TitleAttrItem, m_TitleAttrGrid.transform, index.ToString());
		if(objItem == null)
		{
			return;
		}

		TitleAttrItem attrItem = objItem.GetComponent<TitleAttrItem>();
		if(attrItem == null)
		{
			return;
		}

		attrItem.Init(attrtype, attrvalue);
	}

	/// <summary>
	/// Same as CreateAttrItem, but the row is filled through InitPer with a fractional value.
	/// </summary>
	void CreateAttrItemPer(int index, Games.GlobeDefine.COMBATATTRTYPE attrtype, float attrper)
	{
		GameObject objItem = AssetManager.InstantiateObjToParent(m_TitleAttrItem, m_TitleAttrGrid.transform, index.ToString());
		if(objItem == null)
		{
			return;
		}

		TitleAttrItem attrItem = objItem.GetComponent<TitleAttrItem>();
		if(attrItem == null)
		{
			return;
		}

		attrItem.InitPer(attrtype, attrper);
	}

	void CleanTitleItem()
	{
		// The attribute frame is a child of the table. It is moved to the table's parent while the
		// table is cleaned, then put back, so it survives every rebuild.
		Transform parent = m_TitleTable.transform;
		m_TitleAttrFrame.transform.parent = parent.parent;
		Utils.CleanGrid( m_TitleTable.gameObject );
		m_TitleAttrFrame.transform.parent = parent;
	}
}



public class ExcGoodsCompare : IComparer<Games.Table.Tab_ExchangeShop>
{
    /// <summary>
    /// Orders exchange-shop entries by ascending ShowSort, with -1 after every other value.
    /// </summary>
    public int Compare(Games.Table.Tab_ExchangeShop left, Games.Table.Tab_ExchangeShop right)
    {
        // If either argument is null, -1 is returned.
        if(left == null || right == null)
        {
            return -1;
        }

        // Entries with the same ShowSort are ordered by ascending Id. Equal Ids return 0.
        if(left.ShowSort == right.ShowSort)
        {
            return left.Id.CompareTo(right.Id);
        }

        // A ShowSort of -1 sorts last. For example, sorts 3, -1, 1 come out as 1, 3, -1.
        if(left.ShowSort == -1)
        {
            return 1;
        }
        if(right.ShowSort == -1)
        {
            return -1;
        }

        // The values are known to differ here, so 0 is never returned.
        return left.ShowSort < right.ShowSort ? -1 : 1;
    }
}
