/*
 * One fashion icon in a paged grid. Init loads the fashion's table row and the player's fashion
 * record and sets the icon. For Normal items it also marks whether the fashion is worn and newly
 * gained; Choose and Current items skip these marks and ignore clicks. Any item is greyed out when
 * the player does not own the fashion, and Normal items show a sign while any listed color is
 * still uncollected. Press and drag events go to a parent DragPageItem so the page can be swiped
 * over the icon.
 */
using UnityEngine;
using Games.Table;

public class FashionItem : MonoBehaviour
{
    public enum ItemType
    {
        Normal = 0,
        Choose = 1,
        Current = 2,
    }
    public UISprite m_Icon;
    public GameObject m_CurFashionPic;
    public GameObject m_ChoosePic;
    public GameObject m_DisablePic;
    public GameObject m_NewFashionRed;
    public GameObject m_PartIcon = null;
    public GameObject m_ColorSign = null;
    private int m_FashionId = -1;
    public int FashionId
    {
        get
        {
            return m_FashionId;
        }
    }
    private ItemType m_ItemType;
    DragPageItem m_DragPage;
    
    /// <summary>
    /// Returns the slot to a greyed, unknown-fashion look. FashionId and the item type are not
    /// reset.
    /// </summary>
    public void CleanUp()
    {
        m_CurFashionPic.SetActive(false);
        m_ChoosePic.SetActive(false);
        m_DisablePic.SetActive(true);
        m_NewFashionRed.SetActive(false);
        m_Icon.spriteName = "QuestionMark";
        if (m_PartIcon != null)
            m_PartIcon.SetActive(false);
        if (m_ColorSign != null)
            m_ColorSign.SetActive(false);
    }

    /// <summary>
    /// Shows a blank icon with the part marker, for a slot with no current fashion.
    /// </summary>
    public void InitEmptyCurFashion()
    {
        m_CurFashionPic.SetActive(false);
        m_ChoosePic.SetActive(false);
        m_DisablePic.SetActive(true);
        m_NewFashionRed.SetActive(false);
        m_Icon.spriteName = string.Empty;
        if (m_PartIcon != null)
            m_PartIcon.SetActive(true);
        if (m_ColorSign != null)
            m_ColorSign.SetActive(false);
    }

    public void Init(int fashionid, ItemType itemtype)
    {
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(fashionid, 0);
        if (null == fashionData)
            return;

        Games.Fashion.Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(fashionid);
        if (fashion == null)
            return;

        // The id and type are stored only after both lookups succeed. The icon is set before the
        // part check below, so an out-of-range part leaves the old marks and no drag link.
        m_FashionId = fashionid;
        m_ItemType = itemtype;

        Games.Item.Item.SetIcon(m_Icon, fashionData.Atlas, fashionData.Icon);
        
        if (GameManager.PlayerDataPool.FashionInfo == null)
            return;

        // FashionPart indexes CurFashionId, which holds the worn fashion id for each part. A part
        // outside that list stops Init here.
        if (fashionData.FashionPart < 0 || fashionData.FashionPart >= GameManager.PlayerDataPool.FashionInfo.CurFashionId.Count)
            return;

        if (m_ItemType == ItemType.Normal)
        {
            UpdateCurFashion();
            UpdateNewFashionRed();
        }
        else
        {
            m_CurFashionPic.SetActive(false);
            m_NewFashionRed.SetActive(false);
        }

        m_ChoosePic.SetActive(false);
        m_DisablePic.SetActive(!GameManager.PlayerDataPool.FashionInfo.IsHaveFashion(m_FashionId));
        UpdateColorSign();

        m_DragPage = NGUITools.FindInParents<DragPageItem>(gameObject);
    }

    public void OnItemClick()
    {
        if (m_ItemType == ItemType.Normal)
        {
            if (null != FashionWindow.Instance())
                FashionWindow.Instance().HandleFashionItemClick(m_FashionId);
            // Clicking an item whose new marker is showing removes the fashion from the new list.
            // This method does not hide the marker itself.
            if (m_NewFashionRed.activeSelf)
                GameManager.PlayerDataPool.FashionInfo.DelNewFashionId(m_FashionId);
        }
    }

    public void UpdateCurFashion()
    {
        if (m_ItemType != ItemType.Normal)
            return;

        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_FashionId, 0);
        if (null == fashionData)
            return;

        if (fashionData.FashionPart < 0 || fashionData.FashionPart >= GameManager.PlayerDataPool.FashionInfo.CurFashionId.Count)
            return;

        // Marked as worn when the id stored for this fashion's part equals this item's id. For
        // example, with part 2 and CurFashionId[2] equal to FashionId, the mark shows.
        m_CurFashionPic.SetActive(GameManager.PlayerDataPool.FashionInfo.CurFashionId[fashionData.FashionPart] == m_FashionId);
    }

    public void UpdateChoose(bool bChoose)
    {
        m_ChoosePic.SetActive(bChoose);
    }

    public void UpdateNewFashionRed()
    {
        m_NewFashionRed.SetActive(GameManager.PlayerDataPool.FashionInfo.IsHaveNewFashionId(m_FashionId));
    }

    void OnPress(bool press)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemPress(press);
    }

    void OnDrag(Vector2 delta)
    {
        if (m_DragPage != null)
            m_DragPage.OnItemDrag(delta);
    }

    /// <summary>
    /// Starts with the sign hidden, then scans the color ids in table order. Colors with no table
    /// row or no collected-flag entry are skipped, and the first uncollected color turns the sign
    /// on.
    /// </summary>
    public void UpdateColorSign()
    {
        Tab_FashionData fashionData = TableManager.GetFashionDataByID(m_FashionId, 0);
        if (null == fashionData)
            return;

        Games.Fashion.Fashion fashion = GameManager.PlayerDataPool.FashionInfo.GetFashion(m_FashionId);
        if (fashion == null)
            return;

        if (m_ItemType == ItemType.Normal && m_ColorSign != null)
        {
            m_ColorSign.SetActive(false);
            for (int i = 0; i < fashionData.getColorIdCount(); ++i)
            {
                Tab_FashionColor fashcolor = TableManager.GetFashionColorByID(fashionData.GetColorIdbyIndex(i), 0);
                if (fashcolor == null)
                    continue;

                if (i < 0 || i >= fashion.ColorCollect.Count)
                    continue;

                if (false == fashion.ColorCollect[i])
                {
                    m_ColorSign.SetActive(true);
                    break;
                }
            }
        }
    }
}
