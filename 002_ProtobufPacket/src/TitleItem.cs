/*
 * Backs one row of a title list, which is either a single title or a title category. Each Init
 * method sets the label, records which kind the row is and sets the other ID to -1. A click passes
 * the whole row to the title window, which can then read TitleItemType, TitleId or TitleType.
 */
using UnityEngine;
using Games.Table;
using Games.Title;

public class TitleItem : MonoBehaviour 
{
    public enum ItemType
    {
        TitleItem,      //正常的称谓item，进入该界面是可以正常选择的
        TypeItem,       //称谓分类item，主要是附加其他界面后，只会显示改称谓
    }

    /// <summary>The item types under the names TitleWindow uses.</summary>
    public static class eTitleItemType
    {
        public const ItemType TYPE_TITLE = ItemType.TitleItem;
    }

    public UILabel m_NameLabel;

    public GameObject m_Background;
    public GameObject m_HighLight;

    private ItemType m_TitleItemType = ItemType.TitleItem;
    private int m_TitleId = -1;
    private int m_TitleType = -1;
    public ItemType TitleItemType
    {
        get { return m_TitleItemType; }
    }
    public int TitleId
    {
        get { return m_TitleId; }
    }
    public int TitleType
    {
        get { return m_TitleType; }
    }
    
    public void InitTitleItem(int titleid)
    {
        // The label is the title's color prefix followed by its name from the player's title info.
        m_NameLabel.text = GameTitle.GetTitleColor(titleid) + GameManager.PlayerDataPool.TitleInfo.GetTitleName(titleid);

        UpdateChoose(false);

        m_TitleItemType = ItemType.TitleItem;
        m_TitleId = titleid;
        m_TitleType = -1;
    }

    public void InitTitleType(int titletype)
    {
        // An unknown category ID returns early and leaves the row's label, kind and IDs unchanged.
        Games.Table.Tab_TitleType titletypedata = Games.Table.TableManager.GetTitleTypeByID(titletype, 0);
        if (titletypedata == null)
        {
            return;
        }

        m_NameLabel.text = titletypedata.TypeName;

        UpdateChoose(false);

        m_TitleItemType = ItemType.TypeItem;
        m_TitleId = -1;
        m_TitleType = titletype;
    }

    public void OnItemClick()
    {
        if (TitleWindow.Instance() != null)
        {
            TitleWindow.Instance().HandleTitleItemClick(this);
        }
    }

    public void UpdateChoose(bool bChoose)
    {
        // Background and highlight never show together; exactly one of them is active.
        m_Background.SetActive(!bChoose);
        m_HighLight.SetActive(bChoose);
    }
}
