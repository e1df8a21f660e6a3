/*
 * Fills an award cell from an SNS award row: item awards fill the award slots by index, and box
 * awards show the award name and one box item. Other award types and missing rows leave the cell
 * unchanged.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.Table;
using Games.Item;

public class SNSAwardItem : MonoBehaviour
{
    public UILabel m_AwardNameLabel;
    public KnapsackItem m_BoxItem;
    public List<KnapsackItem> m_AwardItem;

    public void Init(int nSNSAwardId)
    {
        Tab_SNSAward snsinfo = TableManager.GetSNSAwardByID(nSNSAwardId, 0);
        if (snsinfo == null)
        {
            return;
        }
        if (snsinfo.AwardType == (int)SNS_CODE_AWARDTYPE.SNS_CODE_AWARD_ITEM)
        {
            // Reads one configured entry per award slot in the list; an entry whose id or count
            // equals SNS_CODE_AWARD_NONE leaves that slot as it was.
            for (int i = 0; i < m_AwardItem.Count; ++i)
            {
                int nItemId = snsinfo.GetItemIdbyIndex(i);
                int nItemCount = snsinfo.GetItemCountbyIndex(i);
                if (nItemId != (int)SNS_CODE_AWARDCONFIG.SNS_CODE_AWARD_NONE && nItemCount != (int)SNS_CODE_AWARDCONFIG.SNS_CODE_AWARD_NONE)
                {
                    Item iItem = new Item();
                    iItem.DataID = snsinfo.GetItemIdbyIndex(i);
                    iItem.Bind = true;
                    // Award items are marked bound and show a count only when it is more than one.
                    m_AwardItem[i].Init_Item(iItem, KnapsackItem.ClickOpenInfoTips, nItemCount > 1, nItemCount.ToString());
                }
            }
        }
        else if (snsinfo.AwardType == (int)SNS_CODE_AWARDTYPE.SNS_CODE_AWARD_BOX)
        {
            if (m_AwardNameLabel != null)
            {
                m_AwardNameLabel.text = snsinfo.AwardName;
            }
            if (m_BoxItem != null)
            {
                Item bboxItem = new Item();
                bboxItem.DataID = snsinfo.BoxItemId;
                bboxItem.Bind = true;
                m_BoxItem.Init_Item(bboxItem, KnapsackItem.ClickOpenInfoTips);
            }
        }
    }
}
