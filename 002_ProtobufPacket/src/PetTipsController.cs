/*
 * Fills the pet tips window for one fellow: names, levels, attributes and Zz values, main and
 * assist markers, combat value, stars, closeness, skills and a rotatable model. ShowFellowTips and
 * ShowPowerUpTipsFellow store the fellow and display mode in static fields and open the window
 * through UIManager. The open callback then calls UpdateFellowTips on the instance registered in
 * Awake. The stored mode decides whether the link button appears and whether the power-up section
 * shows point bonuses and a hint panel. The model is rebuilt under m_FakeObjParent, with a shared
 * loading flag that blocks overlapping loads and is reset when the window is disabled.
 */
using UnityEngine;

public class PetTipsController : MonoBehaviour
{
    /// <summary>
    /// Display mode kept in staticShowType: LinkBtn shows the link button and PowerUpTips the
    /// power-up section, while Normal and Info are handled alike by the code here.
    /// </summary>
    public enum ShowType
    {
        Normal,
        Info,
        LinkBtn,
        PowerUpTips,
    }

    /// <summary>
    /// Parameters of the last Show call, read by the open callback and later by OnLinkBtnClick; a
    /// new Show call overwrites them.
    /// </summary>
    private static Fellow staticFellow;
    private static ShowType staticShowType;
    private static PowerUpTips_PetLogic.ShowType staticPowerUpTipsType;

    public UILabel m_FellowName;
    public UILabel m_FellowLevel;
    public UILabel m_CallLevel;
    public UILabel m_GrowthRate;
    public UILabel m_IllusionName;
    public UILabel m_DouzhiAttr;
    public UILabel m_JiantiAttr;
    public UILabel m_ZhongxinAttr;
    public UILabel m_LingdongAttr;
    public UILabel m_DouzhiZz;
    public UILabel m_JiantiZz;
    public UILabel m_ZhongxinZz;
    public UILabel m_LingdongZz;
    public CombatValuePic m_CombatValue;
    public PetStarLevel m_FellowStar;
    public PetCloseLevel m_FellowClose;
    public PetSkillItem[] m_SkillItems;
    public SpinWithMouse      m_FakeObjSpin;
    public Transform          m_FakeObjParent;
    /// <summary>
    /// Name given to the fake model so ObjManager.DestroyFakeObj can remove the previous model
    /// before a new one is created.
    /// </summary>
    public static string FAKEOBJ_NAME = "pettips_fakeobj";

    public UISprite           m_FlyFlag;
    public GameObject   m_LinkBtn;
    public UISprite m_DouzhiFlagSprite;
    public UISprite m_JiantiFlagSprite;
    public UISprite m_ZhongxinFlagSprite;
    public UISprite m_LingdongFlagSprite;
    public UISprite m_SpecialFlag;
    public UISprite m_IllusionFlag;
    // Store Point
    public UILabel m_DouzhiPoint;
    public UILabel m_JiantiPoint;
    public UILabel m_ZhongxinPoint;
    public UILabel m_LingdongPoint;
    // Power Up Tips
    public GameObject m_PowerUpTips_Star;
    public GameObject m_PowerUpTips_Kiss;
    public GameObject m_PowerUpTips_Skill;
    public GameObject m_PowerUpTips_Train;
    public GameObject m_PowerUpTips_Level;

    /// <summary>
    /// The fellow currently displayed, set only after UpdateFellowTips passes its null and validity
    /// checks.
    /// </summary>
    public Fellow m_Fellow;

    public static void ShowFellowTips(Fellow fellow, ShowType type = ShowType.Normal)
    {
        staticFellow = fellow;
        staticShowType = type;
        // Normal tips reset the power-up type as well; that type is read only when the mode is
        // PowerUpTips.
        staticPowerUpTipsType = PowerUpTips_PetLogic.ShowType.PetStar;
        UIManager.ShowUI(UIInfo.PetTips, new UIManager.OnOpenUIDelegate(OnShowFellowTips));
    }

    public static void ShowPowerUpTipsFellow(Fellow fellow, PowerUpTips_PetLogic.ShowType type)
    {
        staticFellow = fellow;
        staticShowType = ShowType.PowerUpTips;
        staticPowerUpTipsType = type;
        UIManager.ShowUI(UIInfo.PetTips, new UIManager.OnOpenUIDelegate(OnShowFellowTips));
    }
    
    private static void OnShowFellowTips(bool bSuccess, object param)
    {
        // A failed open leaves the stored fellow unused.
        if (!bSuccess)
            return;

        if(PetTipsController.Instance() != null)
        {
            PetTipsController.Instance().UpdateFellowTips(staticFellow);
        }
    }

    private static PetTipsController m_Instance = null;
    public  static PetTipsController Instance()
    {
        return m_Instance;
    }

    private void Awake()
    {
        m_Instance = this;
    }

    private void OnDisable()
    {
        // Clearing the flag here lets the next UpdateFakeObj load a model even if the previous
        // load never reported back.
        m_LoadingModel = false;

        if (m_FakeObjParent == null)
        {
            return;
        }

        // Child count is read once and children are destroyed immediately from the last index
        // down, so the remaining indices stay valid.
        int childNum = m_FakeObjParent.childCount;
        for (int i = childNum - 1; i >= 0; --i)
        {
            if (m_FakeObjParent.GetChild(i))
            {
                GameObject.DestroyImmediate(m_FakeObjParent.GetChild(i).gameObject);
            }
        }
    }

    private void OnDestroy()
    {
        m_Instance = null;
    }

    public void UpdateFellowTips(Fellow fellow)
    {
        // A missing or invalid fellow closes the window and nothing is filled in.
        if (fellow == null)
        {
            CloseWindow();
            return;
        }

        if (!fellow.IsValid())
        {
            CloseWindow();
            return;
        }

        m_Fellow = fellow;

        m_FellowName.text = fellow.GetDefaultName();
        m_FellowLevel.text = fellow.GetLevelStr();
        // Call level and growth rate are formatted through client dictionary entries keyed by
        // these ids.
        m_CallLevel.text = StrDictionary.GetClientDictionaryString("#{825}",fellow.GetCallLevel());
        m_GrowthRate.text = StrDictionary.GetClientDictionaryString("#{820}", fellow.GrowthRate);

        // The illusion name comes from the FellowAttr row for the fellow's IllusionID; with no row
        // the label is cleared.
        Games.Table.Tab_FellowAttr tab_fellowAttr = Games.Table.TableManager.GetFellowAttrByID(fellow.IllusionID, 0);
        if (tab_fellowAttr != null)
        {
            string sb = StrDictionary.GetClientDictionaryString("#{8013}", tab_fellowAttr.Name);
            m_IllusionName.text = sb.ToString();
        }
        else
        {
            m_IllusionName.text = string.Empty;
        }

        m_DouzhiAttr.text = StrDictionary.GetClientDictionaryString("#{816}", fellow.GetAttr_Douzhi());
        m_JiantiAttr.text = StrDictionary.GetClientDictionaryString("#{817}", fellow.GetAttr_Jianti());
        m_ZhongxinAttr.text = StrDictionary.GetClientDictionaryString("#{818}", fellow.GetAttr_Zhongxin());
        m_LingdongAttr.text = StrDictionary.GetClientDictionaryString("#{819}", fellow.GetAttr_Lingdong() );

        m_DouzhiZz.text = StrDictionary.GetClientDictionaryString("#{812}", fellow.Zizhi_Douzhi);
        m_JiantiZz.text = StrDictionary.GetClientDictionaryString("#{813}", fellow.Zizhi_Jianti);
        m_ZhongxinZz.text = StrDictionary.GetClientDictionaryString("#{814}", fellow.Zizhi_Zhongxin);
        m_LingdongZz.text = StrDictionary.GetClientDictionaryString("#{815}", fellow.Zizhi_Lingdong );

        // Each of the four attributes gets the zhu sprite if it is the main one, otherwise fu if
        // it is the assist one, otherwise its flag is hidden; the main check wins if both hold.
        if ( m_Fellow.IsDouzhiMainAttr() )
        {
            m_DouzhiFlagSprite.spriteName = "zhu";
            m_DouzhiFlagSprite.gameObject.SetActive( true );
        }
        else if ( m_Fellow.IsDouzhiAssistAttr() )
        {
            m_DouzhiFlagSprite.spriteName = "fu";
            m_DouzhiFlagSprite.gameObject.SetActive( true );
        }
        else
        {
            m_DouzhiFlagSprite.gameObject.SetActive( false );
        }

        if ( m_Fellow.IsJiantiMainAttr() )
        {
            m_JiantiFlagSprite.spriteName = "zhu";
            m_JiantiFlagSprite.gameObject.SetActive( true );
        }
        else if ( m_Fellow.IsJiantiAssistAttr() )
        {
            m_JiantiFlagSprite.spriteName = "fu";
            m_JiantiFlagSprite.gameObject.SetActive( true );
        }
        else
        {
            m_JiantiFlagSprite.gameObject.SetActive( false );
        }

        if ( m_Fellow.IsZhongxinMainAttr() )
        {
            m_ZhongxinFlagSprite.spriteName = "zhu";
            m_ZhongxinFlagSprite.gameObject.SetActive( true );
        }
        else if ( m_Fellow.IsZhongxinAssistAttr() )
        {
            m_ZhongxinFlagSprite.spriteName = "fu";
            m_ZhongxinFlagSprite.gameObject.SetActive( true );
        }
        else
        {
            m_ZhongxinFlagSprite.gameObject.SetActive( false );
        }

        if ( m_Fellow.IsLingdongMainAttr() )
        {
            m_LingdongFlagSprite.spriteName = "zhu";
            m_LingdongFlagSprite.gameObject.SetActive( true );
        }
        else if ( m_Fellow.IsLingdongAssistAttr() )
        {
            m_LingdongFlagSprite.spriteName = "fu";
            m_LingdongFlagSprite.gameObject.SetActive( true );
        }
        else
        {
            m_LingdongFlagSprite.gameObject.SetActive( false );
        }

        m_CombatValue.SetCombat( fellow.GetCombatValue() );
        m_FellowStar.SetStarLevel( fellow.StarLevel );
        m_FellowClose.SetCloseLevel( fellow.GetCloseLevel() );
        // The fly flag shows only when GetSamsara returns 1, and the special flag only for class
        // id 2.
        m_FlyFlag.gameObject.SetActive(fellow.GetSamsara() == 1);
        m_SpecialFlag.gameObject.SetActive(fellow.GetClassId() == 2);

        // The illusion flag needs both IllusionID and IllusionLv to be set, with -1 meaning unset.
        if ( fellow.IllusionID != -1 && fellow.IllusionLv != -1 )
        {
            m_IllusionFlag.gameObject.SetActive( true );
        }
        else
        {
            m_IllusionFlag.gameObject.SetActive( false );
        }

        // Slots pair with Skills by index and null slots are skipped; each skill, including -1
        // entries, goes to Init_Skill.
        for ( int i = 0; i < m_SkillItems.Length; i++ )
        {
            if ( m_SkillItems[i] != null && i < fellow.Skills.Length )
            {
                m_SkillItems[i].Init_Skill( fellow.Skills[i], fellow );
            }
        }

        UpdateFakeObj( fellow );

        // The link button appears only in LinkBtn mode.
        m_LinkBtn.SetActive(staticShowType == ShowType.LinkBtn);

        if (staticShowType == ShowType.PowerUpTips)
        {
            // Power-up mode shows a point bonus only beside main attributes, for example +12 when
            // Point_Douzhi is 12 and Douzhi is main; the other labels are left blank.
            m_DouzhiPoint.text  = fellow.IsDouzhiMainAttr() ? string.Format("+{0}", fellow.Point_Douzhi) : string.Empty;
            m_JiantiPoint.text  = fellow.IsJiantiMainAttr() ? string.Format("+{0}", fellow.Point_Jianti) : string.Empty;
            m_ZhongxinPoint.text= fellow.IsZhongxinMainAttr() ? string.Format("+{0}", fellow.Point_Zhongxin) : string.Empty;
            m_LingdongPoint.text= fellow.IsLingdongMainAttr() ? string.Format("+{0}", fellow.Point_Lingdong) : string.Empty;

            // At most one hint panel is shown, the one whose type equals the stored power-up type.
            m_PowerUpTips_Star .SetActive(staticPowerUpTipsType == PowerUpTips_PetLogic.ShowType.PetStar );
            m_PowerUpTips_Kiss .SetActive(staticPowerUpTipsType == PowerUpTips_PetLogic.ShowType.PetKiss );
            m_PowerUpTips_Skill.SetActive(staticPowerUpTipsType == PowerUpTips_PetLogic.ShowType.PetSkill);
            m_PowerUpTips_Train.SetActive(staticPowerUpTipsType == PowerUpTips_PetLogic.ShowType.PetTrain);
            m_PowerUpTips_Level.SetActive(staticPowerUpTipsType == PowerUpTips_PetLogic.ShowType.PetLevel);
        }
        else
        {
            // Other modes clear the points and hide every hint panel, so nothing from a previous
            // power-up view remains.
            m_DouzhiPoint.text  = string.Empty;
            m_JiantiPoint.text  = string.Empty;
            m_ZhongxinPoint.text= string.Empty;
            m_LingdongPoint.text= string.Empty;

            m_PowerUpTips_Star .SetActive(false);
            m_PowerUpTips_Kiss .SetActive(false);
            m_PowerUpTips_Skill.SetActive(false);
            m_PowerUpTips_Train.SetActive(false);
            m_PowerUpTips_Level.SetActive(false);
        }
    }

    public void UpdateFakeObj(Fellow fellow)
    {
        if (fellow == null)
            return;

        if (GameManager.CurActiveScene == null)
            return;

        // A request made while a load is in progress is dropped, not queued.
        if(m_LoadingModel == true)
        {
            return;
        }

        if (m_FakeObjParent == null)
        {
            return;
        }

        // The static loading flag is set after the parent check and cleared if no model is created.
        m_LoadingModel = true;

        // Old children are destroyed from the last index down before the new model is attached.
        int childNum = m_FakeObjParent.childCount;
        for (int i = childNum - 1; i >= 0; --i)
        {
            if (m_FakeObjParent.GetChild(i))
            {
                GameObject.DestroyImmediate(m_FakeObjParent.GetChild(i).gameObject);
            }
        }

        // The previous model registered under FAKEOBJ_NAME is also released through ObjManager, in
        // addition to destroying the children.
        ObjManager.DestroyFakeObj(FAKEOBJ_NAME);

        int modelId = fellow.GetFakeObjId();
        // OnLoadedFakeObj is passed as the completion callback that clears the loading flag.
        Games.LogicObj.Obj_Fake fakeObj = ObjManager.CreateFakeObj( modelId, FAKEOBJ_NAME, m_FakeObjParent, 16, new Games.LogicObj.Obj_Fake.OnLoadFakeObjModelOver(OnLoadedFakeObj));
        if(fakeObj != null)
            m_FakeObjSpin.target = fakeObj.transform;
        else
            m_LoadingModel = false;
    }

    public void OnLoadedFakeObj()
    {
        m_LoadingModel = false;
    }

    public void CloseWindow()
    {
        UIManager.CloseUI(UIInfo.PetTips);
    }

    public void OnLinkBtnClick()
    {
        // Uses the static fellow from the last Show call, not m_Fellow.
        if (staticFellow == null || !staticFellow.IsValid())
            return;

        // The link goes to the first available target: chat room, then the social chat window,
        // then the loudspeaker send panel, otherwise ChatInfoController. If RelationController
        // exists but its chat window is not open, no link is set, but the window still closes.
        if (ChatRoomChatController.Instance() != null)
        {
            ChatRoomChatController.SetTipsBtnLink(staticFellow);
        }
        else if (RelationController.Instance() != null)
        {
            if (RelationController.Instance().IsChatWndOpenedInSocial())
            {
                RelationController.Instance().SetTipsBtnLink(staticFellow);
            }
        }
        else if (LoudSpeakerWindow.Instance() != null && LoudSpeakerWindow.Instance().m_LoudSpeakerSend.activeSelf)
        {
            LoudSpeakerWindow.Instance().SetTipsBtnLink(staticFellow);
        }
        else
        {
            ChatInfoController.SetTipsBtnLink(staticFellow);
        }

        CloseWindow();
    }

    /// <summary>
    /// Static, so it is shared by every controller instance and outlives any one of them; OnDisable
    /// and OnLoadedFakeObj reset it.
    /// </summary>
    private static bool m_LoadingModel = false;
}
