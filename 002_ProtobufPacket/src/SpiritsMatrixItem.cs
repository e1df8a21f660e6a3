/*
 * One slot in the spirits formation grid. SetSpiritsData fills the icon, quality frame and a name
 * carrying a coloured level. An id of -1 marks an empty slot and hides those visuals.
 * CheckLoveShow turns on the bond marker by comparing this slot's spirit with a target spirit
 * through SpiritsData.spiritsMap. A click reports the GameObject's name to the window, so slot
 * objects need names the window can tell apart.
 */
using UnityEngine;
using Games.Table;

public class SpiritsMatrixItem : MonoBehaviour 
{
    public UISprite sprQuality;     //品质
    public UITexture texIcon;       //图标
    public GameObject objSelect;    //是否选中
    public GameObject objLove;      //羁绊有效
    public UILabel labelName;       //界灵名称
    public GameObject objNameBack;  //名称背景

    public SpiritsMatrixWindow spiritsMatrixWindow; //自身所属窗口引用

    int m_spiritsID = -1;   //每个栏中界灵对应spiritsBase中ID，没有则为-1，则为添加按钮

    #region 点击响应事件
    public void OnItemClick()
    {
        spiritsMatrixWindow.OnMatrixItemClick(gameObject.name);
    }
    #endregion

    #region 设置相关图片显示
    /// <summary>
    /// 设置是否显示选中框
    /// </summary>
    public void ShowSelectState(bool bShow)
    {
        objSelect.SetActive(bShow);
    }
    #endregion

    #region 设置界灵基本信息
    /// <summary>
    /// Item中界灵信息的相关设置
    /// </summary>
    public void SetSpiritsData(int spiritsID,int level)
    {
        m_spiritsID = spiritsID;
        // For -1 the visuals are hidden. If the table lookup then finds no row, the method returns
        // and leaves the name label with its earlier text.
        if (spiritsID == -1)
        {
            texIcon.gameObject.SetActive(false);
            sprQuality.gameObject.SetActive(false);
            objLove.SetActive(false);
            objNameBack.SetActive(false);
        }

        Tab_Spirits spiritsInfo = TableManager.GetSpiritsByID(spiritsID, 0);

        if (spiritsInfo == null)
            return;

        //图标
        texIcon.gameObject.SetActive(false);
        SpiritsData.LoadSpiritsTex(texIcon,spiritsInfo.IconTexName);
        texIcon.gameObject.SetActive(true);
        texIcon.MakePixelPerfect();

        //品质
        sprQuality.spriteName = SpiritsData.GetHeadQualityFrameName(spiritsInfo.Quality);
        sprQuality.gameObject.SetActive(true);

        objNameBack.SetActive(true);

        //名称
        labelName.text= spiritsInfo.Name + " " + "[c][FFBB10FF]" + SpiritsData.GetLevelName(level) + "[/c]";
    }

    /// <summary>
    /// 检查自己本身及其目标界灵位置是否有羁绊
    /// </summary>
    /// <param name="bTargetLoveActive">目标ID界灵的激活羁绊Map</param>
    /// <param name="targetID">目标ID</param>
    public void CheckLoveShow(bool bTargetLoveActive, int targetID)
    {
        // The marker is reset first so that any early return leaves it hidden.
        objLove.SetActive(false);

        SpiritsInfo info = null;
        if (SpiritsData.spiritsMap.ContainsKey(m_spiritsID))
        {
            info = SpiritsData.spiritsMap[m_spiritsID];
        }

        if (info == null)
            return;

        // When the target is this slot's own spirit, the marker shows that spirit's overall bond
        // state. Otherwise it shows if either spirit has an active bond with the other.
        if (targetID == m_spiritsID)
        {
            objLove.SetActive(info.CheckLoveActive());
        }
        else
        {
            //判断当前位置的界灵的目标位置是否有羁绊存在
            bool bActive = info.CheckTargetLoveActive(targetID);

            //判断目标界灵位置上的界灵是否有和本位置存在羁绊
            bool bTargetActive = false;

            if (SpiritsData.spiritsMap.ContainsKey(targetID))
            {
                SpiritsInfo targetInfo = SpiritsData.spiritsMap[targetID];
                bTargetActive = targetInfo.CheckTargetLoveActive(m_spiritsID);
            }

            //修改
            objLove.SetActive(bActive || bTargetActive);
        }
    }

    /// <summary>
    /// 返回界灵ID
    /// </summary>
    public int GetSpiritsID()
    {
        return m_spiritsID;
    }
    #endregion
}
