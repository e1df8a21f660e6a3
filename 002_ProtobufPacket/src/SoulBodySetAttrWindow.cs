/*
 * Shows a soul body's set attributes. Slot i asks SoulBodyTool for the choice at given index
 * 10*(i+1), that is 10, 20, 30 and so on, and the slot is initialised with the returned table row
 * and checked flag.
 */
using Games.GlobeDefine;
using Games.Table;
using UnityEngine;

public class SoulBodySetAttrWindow : MonoBehaviour 
{
    public SoulBodySetAttrItem[] m_SetAttrItem;

    public void Show(SoulBody soulbody)
    {
        if (soulbody == null)
        {
            return;
        }

        gameObject.SetActive(true);

        for (int i = 0; i < m_SetAttrItem.Length; ++i)
        {
            int iGivenIndex = 10 * (i + 1);

            Tab_SoulBodySetAttr retTab = null;
            bool bChecked = false;

            SoulBodyTool.GetSetAttrChoose(soulbody, iGivenIndex, ref retTab, ref bChecked);
            // A slot whose lookup returns no row is left in whatever state it already had.
            if (retTab != null)
            {
                m_SetAttrItem[i].Init(retTab, bChecked);
            }
        }
    }

    public void OnCloseClick()
    {
        gameObject.SetActive(false);
    }
}
