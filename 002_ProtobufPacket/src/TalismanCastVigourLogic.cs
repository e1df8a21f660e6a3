/*
 * Fills the casting page's labels from the player data pool. OnEnable runs both refresh methods
 * each time the page is shown, and other code can call either one again through Instance().
 * Neither method caches anything, so each call reads the current data.
 */
using UnityEngine;
using Games.Item;

/// <summary>
/// Talisman casting (zhuyuan) page: the equipped talisman with its casting level and exp from
/// PlayerDataPool.TalismanVigourList, and how many casting props (m_DaojuItemId, set on the page)
/// the player has.
/// </summary>
public class TalismanCastVigourLogic : MonoBehaviour
{
    private static TalismanCastVigourLogic m_Instance = null;
    public static TalismanCastVigourLogic Instance()
    {
        return m_Instance;
    }

    public int m_DaojuItemId = -1;
    public UILabel m_TalismanNameLabel;
    public UILabel m_CastingLevelLabel;
    public UILabel m_CastingExpLabel;
    public UILabel m_DaojuCountLabel;

    void Awake()
    {
        // Instance() returns null before Awake and after OnDestroy, so callers must check it.
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }

    void OnEnable()
    {
        OnZhuyuanInfoChanged();
        UpdateDaojuCount();
    }

    public void OnZhuyuanInfoChanged()
    {
        // Clearing first means an unequipped or invalid talisman leaves all three labels blank. A
        // talisman without a vigour entry shows its name with a blank level and exp.
        m_TalismanNameLabel.text = string.Empty;
        m_CastingLevelLabel.text = string.Empty;
        m_CastingExpLabel.text = string.Empty;
        Item talisman = GameManager.PlayerDataPool.EquipPack.GetItem((int)EquipPackType.TALISMAN);
        if (null == talisman || !talisman.IsValid())
        {
            return;
        }
        m_TalismanNameLabel.text = talisman.GetName();
        TalismanVigourItem vigour = GameManager.PlayerDataPool.TalismanVigourList.GetTalismanVigourItem(talisman.DataID);
        if (null != vigour)
        {
            m_CastingLevelLabel.text = vigour.CastingLevel.ToString();
            m_CastingExpLabel.text = vigour.CastingExp.ToString();
        }
    }

    public void UpdateDaojuCount()
    {
        m_DaojuCountLabel.text = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_DaojuItemId).ToString();
    }
}
