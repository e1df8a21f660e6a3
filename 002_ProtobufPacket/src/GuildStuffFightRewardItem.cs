/*
 * Turns award table rows into a point-range caption and a row of item icons. Both methods fill
 * icon slots in order, skip entries whose item id is 0 or less, stop filling when the icon array
 * is full, and hide every slot left over. A null row hides every icon. The personal version places
 * bound yuanbao, gold and silver, each only when above zero, ahead of the items.
 */
using Games.Item;
using Games;
using Games.GlobeDefine;
using UnityEngine;

public class GuildStuffFightRewardItem : MonoBehaviour 
{
    public UILabel labelDesc;

    public KnapsackItem[] itemIcons;

    public void InitGuildRewardItem(Games.Table.Tab_GuildStuffFightGuildAward tabGuildAward)
    {
        // With a null row the label is not written, so it keeps its earlier text.
        if (null != labelDesc && null != tabGuildAward)
        {
            labelDesc.text = StrDictionary.GetClientDictionaryString("#{8465}", tabGuildAward.NeedPointMin, tabGuildAward.NeedPointMax);
        }

        if (null == tabGuildAward)
        {
            for (int i = 0; i < itemIcons.Length; ++i)
            {
                itemIcons[i].gameObject.SetActive(false);
            }
            return;
        }

        // Index of the next free icon, which is also the number of icons filled so far. Example:
        // four icons and item ids 101, 0, 102 fill icons 0 and 1 and hide icons 2 and 3.
        int itemIconCount = 0;

        for (int i = 0; i < tabGuildAward.getAwardItemIDCount() && i < tabGuildAward.getAwardItemIDCount(); ++i )
        {
            int itemDataID = tabGuildAward.GetAwardItemIDbyIndex(i);

            if (itemDataID > 0 && itemIconCount < itemIcons.Length)
            {
                // A new Item built from the table row is shown as bound, with the limit count used
                // as both its stack count and its displayed text.
                Item copyItem = new Item();
                copyItem.DataID = itemDataID;
                copyItem.StackCount = tabGuildAward.GetLimitCountbyIndex(i);
                copyItem.Bind = true;
                itemIcons[itemIconCount].Init_Item(copyItem, KnapsackItem.ClickOpenInfoTips, true, tabGuildAward.GetLimitCountbyIndex(i).ToString(), false, false, false);
                itemIcons[itemIconCount].gameObject.SetActive(true);

                itemIconCount++;
            }
        }

        for (int i = itemIconCount; i < itemIcons.Length; ++i)
        {
            itemIcons[i].gameObject.SetActive(false);
        }
    }

    public void InitSelfRewardItem(Games.Table.Tab_GuildStuffFightPlayerAward tabPlayerAward)
    {
        if (null != labelDesc && null != tabPlayerAward)
        {
            labelDesc.text = StrDictionary.GetClientDictionaryString("#{8464}", tabPlayerAward.NeedPointMin, tabPlayerAward.NeedPointMax);
        }
        if (null == tabPlayerAward)
        {
            for (int i = 0; i < itemIcons.Length; ++i)
            {
                itemIcons[i].gameObject.SetActive(false);
            }
            return;
        }

        int itemIconCount = 0;
        // Currencies come in a fixed order before items. Example: four icons with bind yuanbao 50,
        // gold 0, silver 100 and three items show yuanbao, silver and the first two items; the
        // third item is left out.
        if (itemIconCount < itemIcons.Length && tabPlayerAward.BindYuanBao > 0)
        {
            itemIcons[itemIconCount].Init_Money((int)CURRENCY_TYPE.CURRENCY_TYPE_YUANBAO_BIND, tabPlayerAward.BindYuanBao, KnapsackItem.ClickOpenMoneyInfoTips);
            itemIcons[itemIconCount].gameObject.SetActive(true);

            itemIconCount++;

        }

        if (itemIconCount < itemIcons.Length && tabPlayerAward.Gold > 0)
        {
            itemIcons[itemIconCount].Init_Money((int)CURRENCY_TYPE.CURRENCY_TYPE_GOLDCOIN, tabPlayerAward.Gold, KnapsackItem.ClickOpenMoneyInfoTips);
            itemIcons[itemIconCount].gameObject.SetActive(true);

            itemIconCount++;
        }

        if (itemIconCount < itemIcons.Length && tabPlayerAward.Silver > 0)
        {
            itemIcons[itemIconCount].Init_Money((int)CURRENCY_TYPE.CURRENCY_TYPE_SILVERCOIN, tabPlayerAward.Silver, KnapsackItem.ClickOpenMoneyInfoTips);
            itemIcons[itemIconCount].gameObject.SetActive(true);

            itemIconCount++;
        }

        for (int i = 0; i < tabPlayerAward.getAwardItemIDCount() && i < tabPlayerAward.getAwardItemIDCount(); ++i)
        {
            int itemDataID = tabPlayerAward.GetAwardItemIDbyIndex(i);

            if (itemDataID > 0 && itemIconCount < itemIcons.Length)
            {
                Item copyItem = new Item();
                copyItem.DataID = itemDataID;
                // The personal row uses the award count here, where the guild row uses the limit
                // count.
                copyItem.StackCount = tabPlayerAward.GetAwardCountbyIndex(i);
                copyItem.Bind = true;
                itemIcons[itemIconCount].Init_Item(copyItem, KnapsackItem.ClickOpenInfoTips, true, tabPlayerAward.GetAwardCountbyIndex(i).ToString(), false, false, false);
                itemIcons[itemIconCount].gameObject.SetActive(true);

                itemIconCount++;
            }
        }

        for (int i = itemIconCount; i < itemIcons.Length; ++i)
        {
            itemIcons[i].gameObject.SetActive(false);
        }
    }
}
