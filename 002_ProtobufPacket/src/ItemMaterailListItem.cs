using Games.Item;
using GameTable = Games.Table;
using Games;
using UnityEngine;

public class ItemMaterailListItem : MonoBehaviour
{
	public UISprite m_MaterialIcon; 

	public UILabel m_MaterialName;
	public UILabel m_ItemNum;
	public UISprite m_chooseIcon;

	//存储item信息
	public Item m_Item;
 
	/// <summary>
	/// Shows the item with its count and activates the row. A null item clears the name and
	/// m_Item, and hides the icon and count.
	/// </summary>
	public void Init(Item item, int num)
	{
		if (item != null)
		{
			m_Item = item;
          
			item.SetIcon(m_MaterialIcon);
			m_MaterialName.text = item.GetName().ToString();
			m_ItemNum.text = num.ToString();

			gameObject.SetActive(true);
			m_MaterialIcon.gameObject.SetActive(true);
			m_MaterialName.gameObject.SetActive(true);
			m_ItemNum.gameObject.SetActive(true);
		}
		else
		{
			m_Item = null;
			m_MaterialName.text = string.Empty;
			m_MaterialIcon.gameObject.SetActive(false);
			m_ItemNum.gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Does nothing unless the illusion window exists, so the choose mark is only shown after that
	/// window has been told which item was picked.
	/// </summary>
	public void OnClickMaterialListItem()
	{
		if (PetWindow_IllusionCommon.Instance())
		{
			PetWindow_IllusionCommon.Instance().OnClickItemMaterialItem(m_Item);
			this.Choose();
		}
	}

	public void Clear()
	{
		m_MaterialName.text = string.Empty;
	}

	public void Choose()
	{
		m_chooseIcon.gameObject.SetActive(true);

	}

	public void UnChoose()
	{
		m_chooseIcon.gameObject.SetActive(false);
	}

}
