/*
 * Runs a three-page skill panel for the main player: it fills the skill item slots for the
 * player's profession, tracks which layer page is showing, and, when an item is selected, fills a
 * detail view with the skill's current and next-level text and the first requirement that blocks
 * its next level. The DragPageController reports page moves through OnPageMoveStart and
 * OnPageMoveOver. The start handler closes the detail view, and the end handler sets
 * m_nCurSeleSkillLayer from the page's name before ShowCurSkillLayerView redraws the arrows, lock
 * and flags. Assigning CurSelItem highlights the item, runs UpdateRightViewInfo and plays the page
 * tween, while CancelSeleItem and HideSkillInfoRoot undo the selection. Buttons send level-up,
 * wash and recommend packets, and the wash path first chooses between a free wash and an item
 * wash. Most reads go through the shared statics ObjManager.MainPlayer and
 * GameManager.PlayerDataPool.
 */
using UnityEngine;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;


/// <summary>
/// Awake passes this component to SetInstance from the generic base, so other code can reach the
/// panel through that base.
/// </summary>
public class SkillInfoLogic : UIControllerBase<SkillInfoLogic>
{
    // 第一层 第二层 第三层
    public GameObject[] m_SkillView = new GameObject[ MAXPAGENUM ];
    
    // 自己职业的名字图片
    public UISprite m_SkillOwnNameSprite;

    // 当前技能层 Label
    public UILabel m_SkillLayerLabel;

    // 当前层加的技能点数 Label
    public UILabel m_AddPointLabel;

    // 剩余技能点 Label
    public UILabel m_RemainPointLabel;

    // 洗点 button label
    public UILabel m_WashBtLable;

    // 技能的种类 Label
    public UILabel m_SkillClassLable;

    // 当前技能描述 Label
    public UILabel m_curSkillDecLable;

    // 下一级技能描述　Label
    public UILabel m_NextSkillDecLable;

    // 下一级技能的等级 Label
    public UILabel m_NextSkillLevLable;

    // 需要的等级
    public UILabel m_NeedLevLable;

    // 需要的技能
    public UILabel m_NeedSkillLable;

    // 需要的点数
    public UILabel m_NeedPointLable;

    // 提示其他限制条件的Label
    public UILabel m_SkillOtherNeedLable;

    // 左右按钮
    public UIButton m_LeftLayerBt;

    /// <summary>
    /// ShowCurSkillLayerView hides this button on layer 3. Its handler ClickRigthSkillLayer calls
    /// MoveLeft on the pager, which mirrors the left button calling MoveRight.
    /// </summary>
    public UIButton m_RightLayerBt;

    // 需求的游戏对象
    public GameObject m_SkillNeedGameObj;

    // 下一级按钮的游戏对象
    public GameObject m_nextSkillDecBt;

    /// <summary>
    /// Filled in table enumeration order by UpdateLeftViewInfo, so a slot's index says nothing
    /// about its layer. OnEnable scans these slots in index order for the first skill that can
    /// level up.
    /// </summary>
    public SkillInfoItemLogic[] m_SkillInfoItemLogic;

    // 预览及升級按钮
    public UIButton m_SkillLevelUpBt;

    // 预览及升级按钮的Label
    public UILabel m_SkillDecBtLable;

    // 当前技能的等级 Label
    public UILabel m_curSkillLevLable;

    // 当前选择的技能层
    private int m_nCurSeleSkillLayer = 1;
    /// <summary>
    /// The layer is 1-based, from 1 to 3. Every array lookup uses m_nCurSeleSkillLayer - 1 and
    /// checks that index against the array bounds first.
    /// </summary>
    public int CurSeleSkillLayer
    {
        get { return m_nCurSeleSkillLayer; }
    }

    // 层标志的Sprite
    public GameObject[] m_LayerFlagSprite = new GameObject[ MAXPAGENUM ];

    //　打开详细信息表的游戏对象
    public GameObject m_SkillInfoRoot;

    // 当前层锁定显示的GameObj
    public GameObject m_LayerLockGameObj;

    /// <summary>
    /// Holds the three m_SkillView transforms, added in Awake in array order, so page index i is
    /// layer i + 1.
    /// </summary>
    public DragPageController m_DragPage;

    // tweenPosition
    public TweenPosition[] m_LayerTweenPosition = new TweenPosition[MAXPAGENUM];

    /// <summary>
    /// Enabled only for the single Reposition call in Awake.
    /// </summary>
    public UIGrid m_Grid;

    // 左右按钮忘点提示
    public GameObject m_NoticeGameObj;

    /// <summary>
    /// Indexed by layer - 1 and returned by GetCurDragPageItem.
    /// </summary>
    public DragPageItem[] m_PageItem = new DragPageItem[MAXPAGENUM];

    /// <summary>
    /// Shows the remaining free washes as "remaining/max", and is hidden when the configured
    /// maximum is not positive.
    /// </summary>
    public UILabel m_FreeTimeLabel;

    // 选种的技能信息
    private SkillInfoItemLogic m_curSelItem;
    /// <summary>
    /// The setter is what opens the detail view. It moves the highlight, refreshes the detail text
    /// and slides the current page. CancelSeleItem writes the backing field directly to skip all of
    /// that.
    /// </summary>
    public SkillInfoItemLogic CurSelItem
    {
        get 
        {
            return m_curSelItem;
        }
        set
        {
            // The previous item loses its highlight before the field changes, so at most one item
            // stays highlighted.
            if( null != m_curSelItem )
            {
                m_curSelItem.ShowSelectHight(false);
            }
            m_curSelItem = value;
            if( null != m_curSelItem )
            {
                m_curSelItem.ShowSelectHight(true);
            }

            // UpdateRightViewInfo reads CurSelItem, so it has to run after the new value is
            // stored.
            UpdateRightViewInfo();

            int nMoveToIndex = m_nCurSeleSkillLayer-1;
            // The tween plays only when the detail root was hidden, so picking another item while
            // the view is open does not replay it. PlayTweenPosition takes (from, to), and here
            // the page moves from the origin to x = 50, the value GetCurLayerTweewPositionX
            // returns.
            if( false == m_SkillInfoRoot.activeSelf )
            {
                Vector3 vecTo = new Vector3(0, 0, 0);
                Vector3 vecFrom = new Vector3(GetCurLayerTweewPositionX(), 0, 0);

                PlayTweenPosition(nMoveToIndex, vecTo, vecFrom);
            }

            // Activation comes after the activeSelf test above, so that test sees the state from
            // before this selection.
            m_SkillInfoRoot.SetActive(true);
        }
    }

    // 分享跟游离时间提示的对象
    public GameObject m_InfoGameObjForFreeInfo;

    /// <summary>
    /// Returns 50 for layers 1, 2 and 3, and 0 for any other layer value.
    /// </summary>
    float GetCurLayerTweewPositionX()
    {
        if( m_nCurSeleSkillLayer == 1 )
        {
            return 50.0f;
        }

        if( m_nCurSeleSkillLayer == 2 )
        {
            return 50.0f;
        }

        if( m_nCurSeleSkillLayer == 3 )
        {
            return 50.0f;
        }

        return 0.0f;
    }


    /// <summary>
    /// Registers the pages, hooks the pager callbacks and starts with the detail view hidden.
    /// Hiding it here makes the first selection take the tween branch in the CurSelItem setter.
    /// </summary>
    void Awake()
    {
        SetInstance(this);

        for( int i=0; i<MAXPAGENUM; ++i )
        {
            // The add order sets the page indices that MoveToPage(0..2) and GetCurDragPageItem
            // rely on.
            m_DragPage.AddPageItem( m_SkillView[i].transform );
        }

        m_DragPage.delOnMoveOver = OnPageMoveOver;
        m_DragPage.delOnMoveStart = OnPageMoveStart;

        // Starting hidden also means OnEnable and OnPageMoveStart skip their reset until an item
        // has been chosen.
        m_SkillInfoRoot.SetActive(false);

        // 在初始化的时候，放到正确的位置上
        m_Grid.enabled = true;
        // Enabling, repositioning and disabling lays the grid out once, so later enables of this
        // component do not re-layout it.
        m_Grid.Reposition();
        m_Grid.enabled = false;
    }
    
    /// <summary>
    /// Each time the panel opens it resets any open detail view, refills the slots, picks a
    /// starting page (guide steps, then the red-dot jump, then the current layer), and refreshes
    /// the free-wash info.
    /// </summary>
    void OnEnable()
    {
        m_SkillOwnNameSprite.spriteName = GetCurSkillOwnName();

        // If the panel closed with details open, the current page may still sit at x = 50 from the
        // selection tween. This block closes the details and snaps that page back to the origin.
        if( m_SkillInfoRoot.activeSelf )
        {
            CancelSeleItem();

            int nCurPageIndex = m_nCurSeleSkillLayer - 1;
            if( nCurPageIndex >= 0 &&  nCurPageIndex < MAXPAGENUM )
            {
                m_SkillView[nCurPageIndex].transform.localPosition = Vector3.zero;
            }
        }
        
        // The slots are refilled before the red-dot scan below, because IsSkillCanLevelUp reads
        // the data InitInfo sets.
        UpdateLeftViewInfo();
        // At step 3 of these three guide types the panel is forced to the first page. If the page
        // must change, MoveToPage is called; if it is already on layer 1, the view is redrawn
        // directly because no page move happens.
        if ((NewGuide.gType == GUIDE_TYPE.TYPE_SKILLADDPOINT && NewGuide.gStep == 3)
            || (NewGuide.gType == GUIDE_TYPE.TYPE_SKILLADPOINT_2 && NewGuide.gStep == 3)
            || (NewGuide.gType == GUIDE_TYPE.TYPE_SKILLADPOINT_4 && NewGuide.gStep == 3))
        {
            if (m_nCurSeleSkillLayer != 1)
            {
                // The layer redraw is left to the page move here, since this path skips
                // ShowCurSkillLayerView.
                m_DragPage.MoveToPage(0);
            }
            else if (m_nCurSeleSkillLayer == 1)
            {
                ShowCurSkillLayerView();
            }
        }
        else if (NewGuide.gType == GUIDE_TYPE.TYPE_SKILLADPOINT_3 && NewGuide.gStep == 3)
        {
            if (m_nCurSeleSkillLayer != 2)
            {
                m_DragPage.MoveToPage(1);
            }
            else if (m_nCurSeleSkillLayer == 2)
            {
                ShowCurSkillLayerView();
            }
        }
        else if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.NeedShowSkillRedDot)
        {
            //跳转到需要学习技能的那一层
            int destLayer = 0;
            for( int i=0; i < m_SkillInfoItemLogic.Length; i++ )
            {
                if (null != m_SkillInfoItemLogic[i] && m_SkillInfoItemLogic[i].IsSkillCanLevelUp())
                {
                    if(null!=m_SkillInfoItemLogic[i].SkillBaseTab && m_nCurSeleSkillLayer != m_SkillInfoItemLogic[i].SkillBaseTab.SkillLayer)
                    {        
                        destLayer = m_SkillInfoItemLogic[i].SkillBaseTab.SkillLayer;
                    }
                    break;
                }//end if
            }//end for
            if(destLayer>0)
            {
                m_DragPage.MoveToPage(destLayer-1);
            }
            else
            {
                ShowCurSkillLayerView();
            }
        }
        else
        {
            ShowCurSkillLayerView();
        }

        // Refreshes the free-wash text again, since UpdateLeftViewInfo only does so when both
        // player objects exist.
        UpdateFreeTimeInfo();

        if (ObjManager.MainPlayer != null)
        {
            // The free-wash info object is shown only while the player's level is below 100.
            m_InfoGameObjForFreeInfo.SetActive(ObjManager.MainPlayer.Level < 100);
        }

        //重置显示
        if (GameManager.PlayerDataPool != null && GameManager.PlayerDataPool.NeedShowSkillRedDot)
            GameManager.PlayerDataPool.NeedShowSkillRedDot = false;
    }

    //////////////////////////////////////////////////////////////////////////

    void OnPageMoveStart( GameObject curPage )
    {
        // When a page starts to move, any open detail view closes and the current page is pulled
        // back from its tween offset before the layer changes.
        if( m_SkillInfoRoot.activeSelf )
        {
            CancelSeleItem();

            int nCurPageIndex = m_nCurSeleSkillLayer-1;
            if( nCurPageIndex >= 0 &&  nCurPageIndex < MAXPAGENUM )
            {
                m_SkillView[nCurPageIndex].transform.localPosition = Vector3.zero;
            }
        }
    }

    //////////////////////////////////////////////////////////////////////////
    
    void OnPageMoveOver( GameObject curPage )
    {
        // Maps the page that settled to a layer by GameObject name. A page with any other name
        // keeps the old layer, but the view is still redrawn.
        if( null == curPage )
        {
            return;
        }

        if( curPage.name == "FirstLayer" )
        {
            m_nCurSeleSkillLayer = 1;
        }
        else if( curPage.name == "SecondLayer" )
        {
            m_nCurSeleSkillLayer = 2;
        }
        else if( curPage.name == "ThirdLayer" )
        {
            m_nCurSeleSkillLayer = 3;
        }

        ShowCurSkillLayerView();
    }

    /// <summary>
    /// Does nothing without a main player. For example, with max 3 and SkillWashFreeTimes 1 the
    /// label reads "2/3".
    /// </summary>
    public void UpdateFreeTimeInfo()
    {
        if( null != ObjManager.MainPlayer )
        {
            int nMaxFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_MAXSKILLFREEWASHTIME);
            if( nMaxFreeTime > 0 )
            {
                m_FreeTimeLabel.text = (nMaxFreeTime - GameManager.PlayerDataPool.SkillWashFreeTimes) + "/" + nMaxFreeTime;
                m_FreeTimeLabel.gameObject.SetActive(true);
            }
            else
            {
                m_FreeTimeLabel.gameObject.SetActive(false);
            }

            // This is the same free-wash test ClickWaskSkillBt uses, so the button text matches
            // the action the button takes.
            if( nMaxFreeTime > 0 && nMaxFreeTime > GameManager.PlayerDataPool.SkillWashFreeTimes )
            {
                m_WashBtLable.text = StrDictionary.GetClientDictionaryString("#{936}");
            }
            else
            {
                m_WashBtLable.text = StrDictionary.GetClientDictionaryString("#{934}");
            }            
        }
    }

    //////////////////////////////////////////////////////////////////////////

    void ShowCurSkillLayerView()
    {
        // An index outside the page range leaves every widget unchanged.
        int nCurPageIndex = m_nCurSeleSkillLayer-1;
        if( nCurPageIndex >= 0 && nCurPageIndex < m_SkillView.Length )
        {
            m_SkillLayerLabel.text = GetCurSkillLayerName();

            // On layer 1 the left arrow is hidden and the notice is shown. On layer 3 the right
            // arrow and the notice are hidden. On layer 2 both arrows show, and the notice shows
            // only if SkillLayer is at least 2.
            if( m_nCurSeleSkillLayer <= 1 )
            {
                m_LeftLayerBt.gameObject.SetActive(false);
                m_RightLayerBt.gameObject.SetActive(true);

                m_NoticeGameObj.SetActive(true);
            }
            else if( m_nCurSeleSkillLayer >= 3 )
            {
                m_RightLayerBt.gameObject.SetActive(false);
                m_LeftLayerBt.gameObject.SetActive(true);

                m_NoticeGameObj.SetActive(false);
            }
            else
            {
                m_LeftLayerBt.gameObject.SetActive(true);
                m_RightLayerBt.gameObject.SetActive(true);

                m_NoticeGameObj.SetActive(m_nCurSeleSkillLayer <= GameManager.PlayerDataPool.SkillLayer);
            }

            // The lock overlay covers layers above the player's unlocked SkillLayer. For example,
            // with SkillLayer 1, layers 2 and 3 show as locked.
            if( m_nCurSeleSkillLayer > GameManager.PlayerDataPool.SkillLayer )
            {
                m_LayerLockGameObj.SetActive(true);
            }
            else
            {
                m_LayerLockGameObj.SetActive(false);
            }

            // 设置标志物显示的位置
            for( int i=0;  i<m_LayerFlagSprite.Length; ++i )
            {
                if( i == nCurPageIndex )
                {
                    m_LayerFlagSprite[i].SetActive(true);
                }
                else
                {
                    m_LayerFlagSprite[i].SetActive(false);
                }
            }

            // The added-point label is per layer, so it must be refreshed after every layer
            // change.
            UpdateCurLayerAddPoint();

            //大回路的XP技能直通车
            ShowXpSkillBt();
        }
    }

    //////////////////////////////////////////////////////////////////////////

    public void UpdateLeftViewInfo()
    {
        // Walks the level-up table and takes the first row of each list. A row fills the next slot
        // only if its SkillEx has level 0 and its SkillBase belongs to the player's profession.
        // nIndex advances only on a fill. Skills past the last slot are dropped, and unfilled
        // slots keep their earlier info.
        if( null != ObjManager.MainPlayer && null != GameManager.PlayerDataPool )
        {
            Dictionary<int, List<Tab_SkillLevelUp> > dictSkillLevelUp = TableManager.GetSkillLevelUp();
            int nIndex = 0;
            foreach( KeyValuePair< int, List<Tab_SkillLevelUp> > pair in dictSkillLevelUp )
            {
                if( null != pair.Value )
                {
                    Tab_SkillEx stSkillEx = TableManager.GetSkillExByID((int)pair.Value[0].Id, 0);
                    if( null != stSkillEx && stSkillEx.SkillLev == 0 )
                    {
                        Tab_SkillBase stSkillBase = TableManager.GetSkillBaseByID(stSkillEx.SkillBaseId, 0);
                        if( null != stSkillBase && stSkillBase.ProfessionId == ObjManager.MainPlayer.Profession )
                        {
                            if( nIndex >= 0 && nIndex < m_SkillInfoItemLogic.Length )
                            {
                                m_SkillInfoItemLogic[nIndex++].InitInfo(stSkillEx.Id);
                            }
                        }
                    }
                }
            }
        
            // The totals shown on the left depend on pool data, so they are refreshed together
            // with the slots.
            UpdateFreeTimeInfo();
            UpdateRemainPointInfo();
            UpdateCurLayerAddPoint();
        }
    }

    //////////////////////////////////////////////////////////////////////////

    public void UpdateRemainPointInfo()
    {
        // Formats the player's remaining skill points into the dictionary string.
        m_RemainPointLabel.text = StrDictionary.GetClientDictionaryString("#{931}",GameManager.PlayerDataPool.SkillRemaimPoint);
    }

    //////////////////////////////////////////////////////////////////////////

    public void UpdateCurLayerAddPoint()
    {
        // Shows the points added to the currently shown layer, so it must run again whenever
        // m_nCurSeleSkillLayer changes.
        m_AddPointLabel.text = StrDictionary.GetClientDictionaryString("#{930}", GameManager.PlayerDataPool.GetLayerAddPoint(m_nCurSeleSkillLayer));
    }

    //////////////////////////////////////////////////////////////////////////

    private const int MAXPAGENUM = 3;

    /// <summary>
    /// This item id is counted in the backpack before an item wash, and it also supplies the shop
    /// search name in OnClickSureToBuyDaoju.
    /// </summary>
    private const int WASHITEMDATAID = 1500;
    /// <summary>
    /// Returns an empty sprite name when there is no main player.
    /// </summary>
    public static string GetCurSkillOwnName()
    {
        if( null == ObjManager.MainPlayer )
        {
            return string.Empty;
        }

        return Utils.GetProfessionSkillClassIconName( ObjManager.MainPlayer.Profession );
    }

    //////////////////////////////////////////////////////////////////////////

    string GetCurSkillLayerName()
    {
        if( null == ObjManager.MainPlayer )
        {
            return string.Empty;
        }

        int nProfession = ObjManager.MainPlayer.Profession;
        // Utils takes the layer as a 0-based index, unlike m_nCurSeleSkillLayer.
        int nLayer = m_nCurSeleSkillLayer-1;
        return Utils.GetProfessionSkillLayerName(nProfession, nLayer);
    }

    //////////////////////////////////////////////////////////////////////////

    public DragPageItem GetCurDragPageItem()
    {
        // Returns null when the layer is outside 1..MAXPAGENUM.
        int nCurPageIndex = m_nCurSeleSkillLayer-1;
        if( nCurPageIndex >= 0 && nCurPageIndex < MAXPAGENUM )
        {
            return m_PageItem[nCurPageIndex];
        }

        return null;
    }
    
    //////////////////////////////////////////////////////////////////////////

    public void ClickLeftSkillLayer()
    {
        // The left button calls MoveRight on the pager. The layer change then arrives through
        // OnPageMoveOver.
        m_DragPage.MoveRight();
    }

    public void ClickRigthSkillLayer()
    {
        m_DragPage.MoveLeft();
    }

    //////////////////////////////////////////////////////////////////////////
    
    public void UpdateRightViewInfo()
    {
        // The early returns also skip the level-up button update at the end, so it keeps its
        // previous state.
        if( null == ObjManager.MainPlayer )
        {
            return;
        }

        if( null == GameManager.PlayerDataPool )
        {
            return;
        }

        // Without a selection or its tables, only the button line at the end runs, and it disables
        // the button.
        if( null != CurSelItem && null != CurSelItem.SkillBaseTab && null != CurSelItem.SkillExTab )
        {
            if ( CurSelItem.SkillBaseTab.SkillClass == (int)SKILLKIND.SKILL_ACTIVE )
            {
                m_SkillClassLable.text = StrDictionary.GetClientDictionaryString("#{937}");
            }
            else
            {
                m_SkillClassLable.text = StrDictionary.GetClientDictionaryString("#{938}");
            }

            // A table level of 0 shows no level text.
            if (CurSelItem.SkillExTab.SkillLev > 0)
            {
                m_curSkillLevLable.text = StrDictionary.GetClientDictionaryString("#{2232}", CurSelItem.SkillExTab.SkillLev);
            }
            else
            {
                m_curSkillLevLable.text = string.Empty;
            }

            // "#r" in table descriptions is turned into a newline before display.
            m_curSkillDecLable.text = CurSelItem.SkillExTab.SkillDesc.Replace("#r", "\n");

            int nSkillId = CurSelItem.SkillExTab.Id;
            
            // The learned level is the item's added points, plus 1 when the educated-skill
            // subclass bit is set. When this differs from the table level of SkillExTab, the code
            // treats the item as being in preview. For example, table level 2 and learned level 3
            // gives the preview path.
            int nLearnedSkillLev = CurSelItem.SkillAddPoint;
            if (null != CurSelItem.SkillBaseTab && (CurSelItem.SkillBaseTab.SkillSubClass & (int)Games.GlobeDefine.Skill_SubClass.Skill_Subclass_EducatedSkill) != 0)
            {
                nLearnedSkillLev += 1;
            }
            // The physical and mana cost lines use the learned level, so a previewed level shows
            // its own cost.
            m_curSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Physical, CurSelItem.SkillExTab, CurSelItem.SkillBaseTab, nLearnedSkillLev);
            m_curSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Mana, CurSelItem.SkillExTab, CurSelItem.SkillBaseTab, nLearnedSkillLev);
            // The detail always reopens on the current-level text. ClickNextSkillDec switches
            // between the two views.
            m_NextSkillLevLable.gameObject.SetActive(false);
            m_NextSkillDecLable.gameObject.SetActive(false);
            m_curSkillLevLable.gameObject.SetActive(true);
            m_curSkillDecLable.gameObject.SetActive(true);

            // Looks up the SkillEx one table level up; -1 means there is no next level.
            int nNextSkillId = (int)Games.LogicObj.Obj_MainPlayer.FindSkillExIdByLev((int)CurSelItem.SkillExTab.SkillBaseId, CurSelItem.SkillExTab.SkillLev + 1, CurSelItem.SkillExTab.Id);
            if( nNextSkillId != -1 )
            {
                Tab_SkillEx stNextSkillEx = TableManager.GetSkillExByID(nNextSkillId,0);
                if( null != stNextSkillEx )
                {
                    // With no preview pending, the next-level text and its costs both come from
                    // the next level's SkillEx.
                    if( nLearnedSkillLev == CurSelItem.SkillExTab.SkillLev ) // 还没有选择任何的技能。这个是一开始的状态
                    {
                        m_NextSkillDecLable.text = stNextSkillEx.SkillDesc.Replace("#r", "\n");

                        m_NextSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Physical, stNextSkillEx, CurSelItem.SkillBaseTab, (int)stNextSkillEx.SkillLev);
                        m_NextSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Mana, stNextSkillEx, CurSelItem.SkillBaseTab, (int)stNextSkillEx.SkillLev);
                        
                    }
                    else // 到这里来，说明，因该是在预览中了
                    {
                        // In preview, the cost lines come from the SkillEx at the learned level +
                        // 1, while the description text still comes from stNextSkillEx.
                        int nPreviewSkillId = -1;

                        nPreviewSkillId = Games.LogicObj.Obj_MainPlayer.FindSkillExIdByLev((int)CurSelItem.SkillExTab.SkillBaseId, nLearnedSkillLev + 1, CurSelItem.SkillExTab.Id);
                        if( nPreviewSkillId != -1 )
                        {
                            Tab_SkillEx stPreviewSkillEx = TableManager.GetSkillExByID(nPreviewSkillId,0);
                            if( null != stPreviewSkillEx )
                            {
                                m_NextSkillDecLable.text = stNextSkillEx.SkillDesc.Replace("#r", "\n");

                                m_NextSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Physical, stPreviewSkillEx, CurSelItem.SkillBaseTab, (int)stPreviewSkillEx.SkillLev);
                                m_NextSkillDecLable.text += Games.LogicObj.Obj_MainPlayer.GetSkillCostDec((int)CostTypes.Cost_Mana, stPreviewSkillEx, CurSelItem.SkillBaseTab, (int)stPreviewSkillEx.SkillLev);
                            }
                        }
                    }

                    // 下一级的信息
                    m_NextSkillLevLable.text = StrDictionary.GetClientDictionaryString("#{2232}", stNextSkillEx.SkillLev);
                }

                // 显示按钮
                m_SkillDecBtLable.text = StrDictionary.GetClientDictionaryString("#{933}");
                // The toggle button shows only for skills already at level 1 or more. Its label is
                // reset to match the current-level view opened above.
                m_nextSkillDecBt.SetActive(CurSelItem.SkillExTab.SkillLev > 0);
            }
            else
            {
                m_nextSkillDecBt.SetActive(false);
            }

            // In preview, the level-up row is looked up at the learned level, so the requirements
            // shown are for the level after the preview.
            if (nLearnedSkillLev != CurSelItem.SkillExTab.SkillLev )
            { // 把基础的字段转换成预览时候的字段
                nSkillId = (int)Games.LogicObj.Obj_MainPlayer.FindSkillExIdByLev((int)CurSelItem.SkillExTab.SkillBaseId, nLearnedSkillLev, CurSelItem.SkillExTab.Id);
            }
            // If no level-up row exists, the else branch at the end shows the full-level message
            // instead of requirements.
            Tab_SkillLevelUp tabSkillLevelUp = TableManager.GetSkillLevelUpByID(nSkillId, 0);
            if (null != tabSkillLevelUp)
            {
                Tab_SkillEx tabNextSkillEx = TableManager.GetSkillExByID((int)tabSkillLevelUp.NextSkillId, 0);
                if (null != tabNextSkillEx)
                {
                    // The cap comes from the current row, while the level, layer, mutex and point
                    // requirements come from the next level's row.
                    Tab_SkillLevelUp tabNextSkillLevelUp = TableManager.GetSkillLevelUpByID((int)tabSkillLevelUp.NextSkillId, 0);
                    if (null != tabNextSkillLevelUp)
                    {
                        int nCurMaxSkillLev = 0;
                        int nCurMaxSkillLevSamsara = 0;
                        int nSamsaraLev = 0;
                        // CalcSamsara fills two values from the player level. A positive first
                        // value selects MaxLevSamsara as the cap; otherwise MaxLevBeforeSamsara is
                        // used.
                        Utils.CalcSamsara(ObjManager.MainPlayer.Level, ref nCurMaxSkillLevSamsara, ref nSamsaraLev);
                        if (nCurMaxSkillLevSamsara > 0)
                        {
                            nCurMaxSkillLev = tabSkillLevelUp.MaxLevSamsara;
                        }
                        else
                        {
                            nCurMaxSkillLev = tabSkillLevelUp.MaxLevBeforeSamsara;
                        }

                        int nSkillMinSamsara = 0;
                        int nSkillMinLevel = 0;
                        string strNeedLevelString = string.Empty;
                        // When the needed level yields a positive first value, the text uses
                        // #{1947} with the second value. Otherwise it uses #{940} with the raw
                        // NeedMinLevel.
                        Utils.CalcSamsara(tabNextSkillLevelUp.NeedMinLevel, ref nSkillMinSamsara, ref nSkillMinLevel);
                        if (nSkillMinSamsara > 0)
                        { // 需求的轮回等级大于1 改为显示 */转等级
                            strNeedLevelString = StrDictionary.GetClientDictionaryString("#{1947}", nSkillMinLevel);
                        }
                        else
                        {
                            strNeedLevelString = StrDictionary.GetClientDictionaryString("#{940}", tabNextSkillLevelUp.NeedMinLevel);
                        }

                        // The checks run in a fixed order: unlocked layer, mutex, level cap,
                        // player level, then remaining points. The first failure shows one message
                        // and hides the requirement block. For example, SkillLayer 1 with
                        // NeedMinLayer 3 shows #{2869} even when points are also zero. A
                        // NeedMinLayer other than 2 or 3 shows the label with its old text.
                        if (tabNextSkillLevelUp.NeedMinLayer > GameManager.PlayerDataPool.SkillLayer)
                        {
                            if (tabNextSkillLevelUp.NeedMinLayer == 2)
                            { // 提示需要开启下一级技能
                                m_SkillOtherNeedLable.text = "[e30707]" + StrDictionary.GetClientDictionaryString("#{959}");
                            }
                            else if (tabNextSkillLevelUp.NeedMinLayer == 3)
                            {
                                m_SkillOtherNeedLable.text = "[e30707]" + StrDictionary.GetClientDictionaryString("#{2869}");

                            }

                            m_SkillOtherNeedLable.gameObject.SetActive(true);
                            m_SkillNeedGameObj.SetActive(false);
                        }
                        else if (CurSelItem.IsHaveMutexSkill(tabNextSkillLevelUp.MutexId, tabNextSkillEx.SkillBaseId))
                        {
                            m_SkillOtherNeedLable.text = "[e30707]" + StrDictionary.GetClientDictionaryString("#{2653}");
                            m_SkillOtherNeedLable.gameObject.SetActive(true);
                            m_SkillNeedGameObj.SetActive(false);
                        }
                        else if (nLearnedSkillLev >= nCurMaxSkillLev)
                        {
                            if (!GlobeVar._GameConfig.m_bOpenSamsara)
                            {
                                m_SkillOtherNeedLable.text = "[6d3d27]" + StrDictionary.GetClientDictionaryString("#{1016}");
                            }
                            else
                            {
                                m_SkillOtherNeedLable.text = "[6d3d27]" + StrDictionary.GetClientDictionaryString("#{5157}");
                            }
                            m_SkillOtherNeedLable.gameObject.SetActive(true);
                            m_SkillNeedGameObj.SetActive(false);
                        }
                        else if (tabNextSkillLevelUp.NeedMinLevel > ObjManager.MainPlayer.Level)
                        {
                            m_SkillOtherNeedLable.text = "[e30707]" + strNeedLevelString;
                            m_SkillOtherNeedLable.gameObject.SetActive(true);
                            m_SkillNeedGameObj.SetActive(false);
                        }
                        else if (GameManager.PlayerDataPool.SkillRemaimPoint <= 0)
                        {
                            m_SkillOtherNeedLable.text = "[e30707]" + StrDictionary.GetClientDictionaryString("#{4151}");
                            m_SkillOtherNeedLable.gameObject.SetActive(true);
                            m_SkillNeedGameObj.SetActive(false);
                        }
                        else
                        {
                            m_SkillOtherNeedLable.gameObject.SetActive(false);
                            m_SkillNeedGameObj.SetActive(true);

                            // 显示需求的等级
                            if (tabNextSkillLevelUp.NeedMinLevel > ObjManager.MainPlayer.Level)
                            {
                                m_NeedLevLable.text = "[e30707]" + strNeedLevelString;
                            }
                            else
                            {
                                m_NeedLevLable.text = "[6d3d27]" + strNeedLevelString;
                            }


                            // 显示需求的技能
                            Tab_SkillEx stSkillEx = TableManager.GetSkillExByID((int)tabNextSkillLevelUp.NeedSkillId, 0);
                            if (null != stSkillEx)
                            {
                                Tab_SkillBase stSkillBase = TableManager.GetSkillBaseByID((int)stSkillEx.SkillBaseId, 0);
                                if (null != stSkillBase)
                                {
                                    bool isReached = false;

                                    int nSkillIndex = -1;
                                    // IsStudySkill gives an index into MainPlayerSkillList. The
                                    // requirement counts as met if the owned SkillEx id equals the
                                    // required one, or if the owned SkillEx level is at least the
                                    // required level.
                                    if (ObjManager.MainPlayer.IsStudySkill(stSkillBase.Id, out nSkillIndex))
                                    {
                                        if (nSkillIndex >= 0 && nSkillIndex < ObjManager.MainPlayer.MainPlayerSkillList.Length)
                                        {
                                            int nHaveSkillId = ObjManager.MainPlayer.MainPlayerSkillList[nSkillIndex].SkillExId;
                                            if (nHaveSkillId == stSkillEx.Id)
                                            {
                                                isReached = true;
                                            }
                                            else
                                            {
                                                Tab_SkillEx tabHaveSkillEx = TableManager.GetSkillExByID(nHaveSkillId, 0);
                                                if (null != tabHaveSkillEx)
                                                {
                                                    if (tabHaveSkillEx.SkillLev >= stSkillEx.SkillLev)
                                                    {
                                                        isReached = true;
                                                    }
                                                }
                                            }

                                        }


                                    }

                                    if (!isReached)
                                    {
                                        m_NeedSkillLable.text = "[e30707]" + StrDictionary.GetClientDictionaryString("#{957}", stSkillBase.Name, stSkillEx.SkillLev);
                                    }
                                    else
                                    {
                                        m_NeedSkillLable.text = "[6d3d27]" + StrDictionary.GetClientDictionaryString("#{957}", stSkillBase.Name, stSkillEx.SkillLev);
                                    }



                                }
                            }
                            else
                            {
                                // When no skill is required, the row is blank instead of keeping
                                // the previous item's text.
                                m_NeedSkillLable.text = string.Empty;
                            }

                            // 显示需求的技能点数
                            string strNoticeInfo = string.Empty;
                            // IsSkillPointEnough supplies both the text and the met or unmet
                            // result that picks the color prefix.
                            if (!IsSkillPointEnough(tabNextSkillLevelUp, out strNoticeInfo))
                            {
                                m_NeedPointLable.text = "[e30707]" + strNoticeInfo;
                            }
                            else
                            {
                                m_NeedPointLable.text = "[6d3d27]" + strNoticeInfo;
                            }


                        }
                    }
                }
                else
                {
                    m_SkillOtherNeedLable.text = StrDictionary.GetClientDictionaryString("#{1016}"); // 提示已经满级了
                    m_SkillNeedGameObj.SetActive(false);
                    m_SkillOtherNeedLable.gameObject.SetActive(true);
                }


            }
        }
        // The button is enabled only when an item is selected and its IsSkillCanLevelUp returns
        // true.
        m_SkillLevelUpBt.isEnabled = null != CurSelItem && CurSelItem.IsSkillCanLevelUp();
    }

    //////////////////////////////////////////////////////////////////////////

    bool IsSkillPointEnough( Tab_SkillLevelUp _skillLevelUp, out string notice )
    {
        // notice starts empty. The method returns false when a data object is missing or the
        // profession lies outside 0..OCC_TYPE_COUNT - 1.
        notice = string.Empty;
        if( null == _skillLevelUp )
        {
            return false;
        }

        if (null == GameManager.PlayerDataPool)
        {
            return false;
        }

        if (null == ObjManager.MainPlayer)
        {
            return false;
        }
        if (!(ObjManager.MainPlayer.Profession >= 0 && (ObjManager.MainPlayer.Profession < (int)Games.GlobeDefine.occu.OCC_TYPE_COUNT)))
        {
            return false;
        }

        // Layers 1, 2 and 3 are checked first, then the total (passed as layer 0). Only positive
        // requirements are checked, and each one overwrites notice. The method returns at the
        // first unmet one, so notice names that requirement. For example, needing 5 on layer 1
        // with 7 added, and 20 in total with 15 added, returns false with the total notice. If all
        // are met, notice holds the last positive requirement checked.
        if (_skillLevelUp.MinNeedFirstLayerAddPoint > 0)
        {
            notice = Utils.GetProfessionSkillAddNotice(ObjManager.MainPlayer.Profession, 1, _skillLevelUp.MinNeedFirstLayerAddPoint);
            if (_skillLevelUp.MinNeedFirstLayerAddPoint > GameManager.PlayerDataPool.GetLayerAddPoint(1))
            {
                return false;
            }
        }

        if (_skillLevelUp.MinNeedSecondLayerAddPoint > 0)
        {
            notice = Utils.GetProfessionSkillAddNotice(ObjManager.MainPlayer.Profession, 2, _skillLevelUp.MinNeedSecondLayerAddPoint);
            if (_skillLevelUp.MinNeedSecondLayerAddPoint > GameManager.PlayerDataPool.GetLayerAddPoint(2))
            {
                return false;
            }

        }

        if (_skillLevelUp.MinNeedThirdLayerAddPoint > 0)
        {
            notice = Utils.GetProfessionSkillAddNotice(ObjManager.MainPlayer.Profession, 3, _skillLevelUp.MinNeedThirdLayerAddPoint);
            if (_skillLevelUp.MinNeedThirdLayerAddPoint > GameManager.PlayerDataPool.GetLayerAddPoint(3))
            {
                return false;
            }

        }

        if (_skillLevelUp.MinNeedTotaddAddPoint > 0)
        {
            notice = Utils.GetProfessionSkillAddNotice(ObjManager.MainPlayer.Profession, 0, _skillLevelUp.MinNeedTotaddAddPoint);
            if (_skillLevelUp.MinNeedTotaddAddPoint > GameManager.PlayerDataPool.GetTotalAddPoint())
            {
                return false;
            }
        }

        return true;
    }

    //////////////////////////////////////////////////////////////////////////

    // 按下升级的按钮
    public void ClickLevelUpSkillBt()
    {
        // Sends only the current SkillEx id. The server's reply is not handled in this class.
        if (null != CurSelItem && null != CurSelItem.SkillExTab && CurSelItem.IsSkillCanLevelUp())
        {
            CG_SKILL_LEVEL_UP_PAK pak = new CG_SKILL_LEVEL_UP_PAK();
            pak.data.skillId = CurSelItem.SkillExTab.Id;
            pak.SendPacket();
        }
    }

    // 按下洗点按钮
    public void ClickWaskSkillBt()
    {
        // With no added points the wash is refused with a notice. Otherwise the same free-wash
        // test as UpdateFreeTimeInfo picks the free confirm box. If no free wash is left, the wash
        // item is required, and without it the player is offered the shop.
        if (null != GameManager.PlayerDataPool && null != ObjManager.MainPlayer)
        {
            if (GameManager.PlayerDataPool.GetTotalAddPoint() <= 0)
            {
                Utils.CentreNotice("#{887}", false);
                return;
            }

            int nMaxFreeTime = PlayerCommonData.GetCommonData(COMMONDATA.CD_MAXSKILLFREEWASHTIME);
            if (nMaxFreeTime > 0 && nMaxFreeTime > GameManager.PlayerDataPool.SkillWashFreeTimes)
            {
                string strContent = StrDictionary.GetClientDictionaryString("#{1017}");
                MessageBoxController.OpenOKCancelBox(strContent, string.Empty, WashFreeOk, null, MessageBoxController.PASSWORD.INVALID);
            }
            else
            {
                int nItemCount = GameManager.PlayerDataPool.BackPack.GetItemCountByDataId(WASHITEMDATAID);
                if (nItemCount <= 0)
                {
                    string content = StrDictionary.GetClientDictionaryString("#{1362}");
                    MessageBoxController.OpenOKCancelBox(content, string.Empty, OnClickSureToBuyDaoju, null, MessageBoxController.PASSWORD.INVALID);
                    return;
                }
                string strContent = StrDictionary.GetClientDictionaryString("#{1018}");
                MessageBoxController.OpenOKCancelBox(strContent, string.Empty, WashItemOk, null, MessageBoxController.PASSWORD.INVALID);
            }
        }
    }

    public void OnClickSureToBuyDaoju()
    {
        // A temporary Item with the wash item's DataID is built only to get its name for the shop
        // search box.
        YuanBaoShopWindow.SetDefaultSearchWords(new Games.Item.Item() { DataID = WASHITEMDATAID }.GetName());
        ShoppingMallController.OpenShoppingMall(0, ShoppingMallController.FromType.Skill);
    }

    void WashFreeOk()
    {
        CG_SKILL_WASH_PAK pak = new CG_SKILL_WASH_PAK();
        // washType 0 requests the free wash.
        pak.data.washType = 0;
        pak.SendPacket();
    }

    // 使用道具洗点
    void WashItemOk()
    {
        CG_SKILL_WASH_PAK pak = new CG_SKILL_WASH_PAK();
        // washType 1 requests the wash that uses the item.
        pak.data.washType = 1;
        pak.SendPacket();
    }

    // 预览技能的文字说明
    public void ClickNextSkillDec()
    {
        // Switches between the current-level and next-level views and updates the button label to
        // match. If neither label is active, nothing changes.
        if( m_curSkillDecLable.gameObject.activeSelf )
        {
            m_curSkillDecLable.gameObject.SetActive(false);
            m_curSkillLevLable.gameObject.SetActive(false);
            m_NextSkillDecLable.gameObject.SetActive(true);
            m_NextSkillLevLable.gameObject.SetActive(true);

            m_SkillDecBtLable.text = StrDictionary.GetClientDictionaryString("#{932}");
        }
        else if( m_NextSkillDecLable.gameObject.activeSelf )
        {
            m_NextSkillDecLable.gameObject.SetActive(false);
            m_NextSkillLevLable.gameObject.SetActive(false);
            m_curSkillDecLable.gameObject.SetActive(true);
            m_curSkillLevLable.gameObject.SetActive(true);

            m_SkillDecBtLable.text = StrDictionary.GetClientDictionaryString("#{933}");
        }
    }

    //////////////////////////////////////////////////////////////////////////

    // 隐藏当前技能，外界不允许设置技能的SetActive(false)
    public void HideSkillInfoRoot()
    {
        // Does nothing when the details are already hidden. Otherwise it clears the selection and
        // tweens the current page from where it sits back to the origin, reversing the slide
        // played by the CurSelItem setter.
        if( false == m_SkillInfoRoot.activeSelf )
        {
            return;
        }

        CancelSeleItem();

        int nMoveInIndex = m_nCurSeleSkillLayer-1;
        if( nMoveInIndex >= 0 && nMoveInIndex < m_LayerTweenPosition.Length)
        {
            Vector3 vecFrom = m_LayerTweenPosition[nMoveInIndex].transform.localPosition;
            Vector3 vecTo = new Vector3(0, 0, 0);

            PlayTweenPosition(nMoveInIndex, vecFrom, vecTo);
        }
    }

    /// <summary>
    /// Blocked at level 1 or below and when no points remain. Otherwise a confirm box sends the
    /// recommend request. PlayerDataPool is not null-checked here.
    /// </summary>
    public void ClickLevelUp_Recommend()
    {
        if( null == ObjManager.MainPlayer )
        {
            return;
        }

        //判断角色等级不能小于1级
        if (ObjManager.MainPlayer.Level <= 1)
        {
            Utils.CentreNotice("#{5130}", false);
            return;
        }

        if (GameManager.PlayerDataPool.SkillRemaimPoint <= 0)
        {
            Utils.CentreNotice("#{4151}", false);
            return;
        }

        string content = StrDictionary.GetClientDictionaryString("#{5125}");
        MessageBoxController.OpenOKCancelBox(content, string.Empty, LevelUp_RecommendOK, null, MessageBoxController.PASSWORD.INVALID);
        
    }

    void LevelUp_RecommendOK()
    {
        // The recommend packet is sent without any fields set.
        CG_SKILLLEVUP_RECOMMEND_PAK pak = new CG_SKILLLEVUP_RECOMMEND_PAK();
        pak.SendPacket();
    }

    //////////////////////////////////////////////////////////////////////////

    // 取消当前选中的技能
    private void CancelSeleItem()
    {
        // The backing field is written directly so that clearing the selection does not run
        // UpdateRightViewInfo or replay the open tween.
        if( false == m_SkillInfoRoot.activeSelf )
        {
            return;
        }

        m_SkillInfoRoot.SetActive(false);
        if( null != m_curSelItem )
        {
            m_curSelItem.ShowSelectHight(false);
        }
        m_curSelItem = null;
    }

    //////////////////////////////////////////////////////////////////////////

    void PlayTweenPosition(int nIndex, Vector3 vecFrom, Vector3 vecTo)
    {
        // ResetToBeginning is called before enabling so the tween restarts from its new from
        // value, even if it played earlier.
        if( nIndex >= 0 && nIndex < MAXPAGENUM )
        {
            m_LayerTweenPosition[nIndex].to = vecTo;
            m_LayerTweenPosition[nIndex].from = vecFrom;
            m_LayerTweenPosition[nIndex].ResetToBeginning();
            m_LayerTweenPosition[nIndex].enabled = true;
        }
    }

    //////////////////////////////////////////////////////////////////////////

    public GameObject m_XPSkillGameObj;
    public UISprite m_XPSkillSpri;
    public UILabel m_XPName;
    /// <summary>
    /// The XP shortcut is hidden by default and shown only on layer 1. It appears when the skill in
    /// SkillBarList[1] is owned and its SkillBase has the informal-skill subclass bit.
    /// </summary>
    void ShowXpSkillBt()
    {
        m_XPSkillGameObj.SetActive(false);

        if (m_nCurSeleSkillLayer == 1)
        {
            int skillId = PlayerData.GetSkillIdFromBarInfo(GameManager.PlayerDataPool.SkillBarList[1]);
            if (null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsHaveSkill(skillId))
            {
                Tab_SkillEx skillEx = TableManager.GetSkillExByID((int)skillId, 0);
                if (null != skillEx)
                {
                    Tab_SkillBase skillBase = TableManager.GetSkillBaseByID((int)skillEx.SkillBaseId, 0);
                    if (null != skillBase)
                    {
                        if ((skillBase.SkillSubClass & (int)Skill_SubClass.Skill_Subclass_InformalSkill) != 0)
                        {
                            m_XPName.text = skillBase.Name;
                            m_XPSkillSpri.spriteName = skillBase.Icon;
                            m_XPSkillGameObj.SetActive(true);
                        }
                    }
                }
            }
        }
        
    }

    public void OnClickXpSkillBt()
    {
        if (m_nCurSeleSkillLayer == 1)
        {
            // Uses the same SkillBarList[1] lookup as ShowXpSkillBt, but skips the subclass check.
            // It opens the skill tip with -1 as the second argument.
            int txSkillId = PlayerData.GetSkillIdFromBarInfo(GameManager.PlayerDataPool.SkillBarList[1]);
            if (null != ObjManager.MainPlayer && ObjManager.MainPlayer.IsHaveSkill(txSkillId))
            {
                Tab_SkillEx skillEx = TableManager.GetSkillExByID((int)txSkillId, 0);
                if (null != skillEx)
                {
                    SkillTipsInfo.ShowSkillTip(txSkillId, -1);
                }
            }
        }
    }

}
