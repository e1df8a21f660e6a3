/*
 * One cell in the spirits icon list. SetSpiritsData stores an id, and FreshData rebuilds the cell
 * from the spirit and fragment-cost tables plus the runtime entry in SpiritsData.spiritsMap. It
 * fills the name, the texture tint, the quality frame, the level name, the fragment and stuff
 * progress bars, and the level-up and train markers. FreshData can be called again at any time to
 * refresh from current data. A click passes the stored id to parentWindow.
 */
using UnityEngine;
using Games.Table;
using Games.GlobeDefine;

public class SpiritsIconItem : MonoBehaviour
{
    public UILabel  labelName;          //名称
    public UITexture texSpirits;        //小头像
    public UISprite sprQuality;         //界面品质
    public UILabel  labelProgressFrag;  //当前碎片进度
    public UISprite sprProgressFrag;    //碎片进度
    public UILabel labelProgressStuff;  //当前精华进度
    public UISprite sprProgressStuff;   //精华进度
    public UISprite sprProgressFrag2;   //计算完碎片转换精华值后的进度
    public GameObject objProgress1;     //碎片进度区域
    public GameObject objProgress2;     //精华进度区域
    public UILabel  labelLevel;         //界灵等级

    public SpiritsIconWindow parentWindow;  //主窗体引用

    public GameObject objCollectTip;       //未获得标记
    public GameObject objRedTip;           //可以升级标记
    public GameObject objCanTrainTip;      //可以培养标记

    int m_spiritsID;                     //spiritsbase表对应的id
    

    public void SetSpiritsData(int id)
    {
        m_spiritsID = id;
        FreshData();
    }

    //刷新数据
    public void FreshData()
    {
        Tab_Spirits spirits = TableManager.GetSpiritsByID(m_spiritsID, 0);
        Tab_SpiritsFragmentCost spiritsCost = TableManager.GetSpiritsFragmentCostByID(m_spiritsID, 0);
        // Both table rows are required; if either is missing, the cell is left untouched.
        if (spirits == null || spiritsCost == null)
            return;

        //界灵基本信息
        labelName.text = spirits.Name;
        SpiritsInfo spInfo = null;
        // An id missing from the runtime map returns after only the name is written, so the rest
        // keeps its earlier content.
        if (!SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
            return;
        spInfo = SpiritsData.spiritsMap[m_spiritsID];

        //界灵头像资源
        if (spInfo.isOwned)
        {
            SpiritsData.LoadSpiritsTexWithMask(texSpirits, spirits.BigTexName, spirits.MaskTexName);
        }
        else
        {
            SpiritsData.LoadSpiritsTex(texSpirits, spirits.BigTexName);
        }

        int fragCount = 0;  //界灵拥有的碎片数量
        int spiritsLevel = 0;   //界灵拥有的等阶
        Color nameColor = GlobeVar.GRAYCOLOR;
        
        // Counts and level are read the same way in both branches; only the tint colour differs.
        if (spInfo.isOwned)
        {
            fragCount = spInfo.fragmentCount;
            spiritsLevel = spInfo.orgLevel;
            nameColor = GlobeVar.NORMALCOLOR;
        }
        else
        {
            fragCount = spInfo.fragmentCount;
            spiritsLevel = spInfo.orgLevel;
            nameColor = GlobeVar.GRAYCOLOR;
        }
        //是未收集, 那么改名字的颜色为灰色
        objCollectTip.SetActive(!spInfo.isOwned);

        //界灵边框的品质资源
        sprQuality.spriteName = SpiritsData.GetQualityFrameName(spirits.Quality);
        //头像楞底
        texSpirits.color = nameColor;

        //progress更新
        int curFragCost = 0;    //当前等级获取碎片的花费
        int curStuffCost = 0;   //当前等级获取精华的花费

        objProgress2.SetActive(true);


        // An unowned spirit uses the gather costs. An owned spirit uses per-level arrays at index
        // level - 1 (level 3 reads index 2) while the level fits both arrays. Otherwise both costs
        // stay 0.
        if (!spInfo.isOwned)
        {
            curFragCost = spiritsCost.GatherFragCost;
            curStuffCost = spiritsCost.GatherStuffCost;
        }
        else if (spiritsLevel <= spiritsCost.getLevelStuffCostCount() && spiritsLevel <= spiritsCost.getLevelFragCostCount())
        {
            curFragCost = spiritsCost.GetLevelFragCostbyIndex(spiritsLevel - 1);
            curStuffCost = spiritsCost.GetLevelStuffCostbyIndex(spiritsLevel - 1);
        }
        
        //等阶名称
        labelLevel.text = SpiritsData.GetLevelName(spInfo.orgLevel);

        // The secondary fragment bar is collapsed to zero width here.
        sprProgressFrag2.transform.localScale = Vector3.zero;
        SetProgress(labelProgressFrag, sprProgressFrag, fragCount, curFragCost);
        // The stuff bar compares the global SpiritsData.stuff pool, not a per-spirit amount,
        // against this spirit's cost.
        SetProgress(labelProgressStuff, sprProgressStuff, SpiritsData.stuff, curStuffCost);
        

        //显示标记
        objRedTip.SetActive(spInfo.IsCanLevelup());

        bool playerLvEnough = false;
        // With no main player, or a player below trainOpenLevel, the train marker stays hidden. It
        // also needs an owned spirit with no addition attributes and no addition bonds.
        if (ObjManager.MainPlayer != null 
            && ObjManager.MainPlayer.Level >= SpiritsData.trainOpenLevel)
            playerLvEnough = true;

        //能够培养的标记
        objCanTrainTip.SetActive(spInfo.additionAttrList.Count == 0 && spInfo.additionLoveList.Count == 0 && spInfo.isOwned && playerLvEnough);
    }

    //设置普通进度条
    private void SetProgress(UILabel labelProgress, UISprite sprProgress, int curValue, int totalValue)
    {
        if (null == labelProgress || null == sprProgress)
            return;

        // The fill is cur / total clamped to 1, a negative cur fills fully, and a total of 0 or
        // less leaves it empty. For example, 30/60 gives 0.5, 80/60 gives 1, and the label shows
        // the raw numbers.
        float value = 0f;

        if (curValue >= 0)
        {
            if (totalValue > 0)
            {
                value = ((float)curValue / (float)totalValue);
                if (value > 1)
                    value = 1;
            }
        }
        else
            value = 1f;

        labelProgress.text = curValue + "/" + totalValue;
        sprProgress.transform.localScale = new Vector3(value, 1, 1);
    }

    //设置双重进度条用于显示碎片和精华
    private void SetDoubleProgress(UILabel labelProgress, UISprite sprProgress, UISprite sprProgress2, int leftFragValue, int stuffValue,int stuffCanConvCount)
    {
        if (null == labelProgress || null == sprProgress || null == sprProgress2)
            return;

        // Trace: leftFrag 20, stuff 50, cap 60 gives a first fill of 20/60 ≈ 0.33 and a label of
        // 70 capped to "60/60". It converts min(60 - 20, 50) = 40, so the second fill is 40/60 ≈
        // 0.67 and the second bar's x is -53 + 106 × 0.33 ≈ -17.7.
        float value = 0f;

        if (leftFragValue >= 0)
        {
            if (leftFragValue > 0)
            {
                if (stuffCanConvCount <= 0)
                {
                    value = 0f;
                }
                else
                {
                    value = ((float)leftFragValue / (float)stuffCanConvCount);
                    if (value > 1)
                        value = 1;
                }
            }
        }
        else
        {
            leftFragValue = 0;
            value = 0f;
        }

        int realStuff = leftFragValue + stuffValue;
        if (realStuff > stuffCanConvCount)
            realStuff = stuffCanConvCount;

        labelProgress.text = realStuff + "/" + stuffCanConvCount;
        sprProgress.transform.localScale = new Vector3(value, 1, 1);


        int convStuff = 0;
        float value2 = 0f;

        if (leftFragValue < stuffCanConvCount)
        {
            int stuffNeed = stuffCanConvCount - leftFragValue;
            convStuff = stuffValue >= stuffNeed ? stuffNeed : stuffValue;
        }

        if (stuffCanConvCount > 0)
        {
            value2 = (float)convStuff / (float)stuffCanConvCount;
        }

        if (value2 > 1)
            value2 = 1;

        sprProgress2.transform.localScale = new Vector3(value2, 1, 1);

        Vector3 newPos = sprProgress2.transform.localPosition;
        newPos.x = -53f + 106 * value;
        sprProgress2.transform.localPosition = newPos;
    }


    //点击界灵
    public void OnClickIconItem()
    {
        // parentWindow must be assigned in the scene; the id sent is whichever was last given to
        // SetSpiritsData.
        parentWindow.OnIconClick(m_spiritsID);
    }
}
