/*
 * Fills the base-stats panel for the fellow PetController has selected. It refreshes once on
 * enable and again on every PetController.delFellowClick while enabled. UpdateData reads
 * PetController.Instance().m_CurSelectFellow and formats each label through StrDictionary with
 * that fellow's values. When nothing is selected it writes placeholder strings instead, sets the
 * star and closeness levels to zero and hides the flag sprites. A static instance, set in Awake
 * and cleared in OnDestroy, gives other code access to the live window.
 */
using UnityEngine;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;

public class PetWindow_Base : MonoBehaviour
{
    /// <summary>
    /// Runs UpdateData before subscribing, so the panel shows the current selection at once rather
    /// than waiting for the next fellow click.
    /// </summary>
    void OnEnable()
    {
        UpdateData();
        PetController.delFellowClick += UpdateData;
    }

    void OnDisable()
    {
        // Pairs with the subscription in OnEnable; without it a hidden window would still be
        // invoked by delFellowClick and would keep rewriting its labels.
        PetController.delFellowClick -= UpdateData;
    }

    // 召唤等级
    public UILabel m_CallLevel;

    // 成长
    public UILabel m_GrowthRate;

    // 经验
    public UILabel m_Exp;

    // 后天资质
    public UILabel m_JiantiZz;
    public UILabel m_DouzhiZz;
    public UILabel m_ZhongxinZz;
    public UILabel m_LingdongZz;

    // 属性
    public UILabel m_JiantiAttr;
    public UILabel m_DouzhiAttr;
    public UILabel m_ZhongxinAttr;
    public UILabel m_LingdongAttr;

    // 星级
    public PetStarLevel m_PetStarLevel;

    // 亲近度星级
    public PetCloseLevel m_PetCloseLevel;

    // 攻略属性显示
    public UISprite m_DouzhiFlagSprite;
    public UISprite m_JiantiFlagSprite;
    public UISprite m_ZhongxinFlagSprite;
    public UISprite m_LingdongFlagSprite;

    /// <summary>
    /// Holds the component that last ran Awake; Instance() returns null before any Awake and after
    /// OnDestroy clears it.
    /// </summary>
    static PetWindow_Base m_Instance = null;
    public static PetWindow_Base Instance()
    {
        return m_Instance;
    }

    void Awake()
    {
        m_Instance = this;
    }

    /// <summary>
    /// Does nothing when PetController has no instance, leaving every label as it was. With a
    /// selected fellow each label is formatted from a dictionary key plus that fellow's value;
    /// without one each label gets a fixed dictionary string with no arguments.
    /// </summary>
    public void UpdateData()
    {
        if (PetController.Instance() == null)
        {
            return;
        }

        Fellow fellow = PetController.Instance().m_CurSelectFellow;
        // The fellow branch and the empty branch below set the same widgets. A widget added to one
        // branch must also be set in the other, or it keeps a stale value after the selection
        // changes.
        if (fellow != null)
        {
            // 召唤等级
            m_CallLevel.text = StrDictionary.GetClientDictionaryString("#{825}", fellow.GetCallLevel());

            // 成长
            m_GrowthRate.text = StrDictionary.GetClientDictionaryString("#{820}", fellow.GrowthRate);

            // 经验
            m_Exp.text = StrDictionary.GetClientDictionaryString("#{826}", Utils.ConvertLargeNumToString_10000(fellow.Exp), Utils.ConvertLargeNumToString_10000(fellow.GetMaxExp()));

            // 后天资质
            m_DouzhiZz.text = StrDictionary.GetClientDictionaryString("#{812}", fellow.Zizhi_Douzhi);
            m_JiantiZz.text = StrDictionary.GetClientDictionaryString("#{813}", fellow.Zizhi_Jianti);
            m_ZhongxinZz.text = StrDictionary.GetClientDictionaryString("#{814}", fellow.Zizhi_Zhongxin);
            m_LingdongZz.text = StrDictionary.GetClientDictionaryString("#{815}", fellow.Zizhi_Lingdong);

            // 属性
            m_DouzhiAttr.text = StrDictionary.GetClientDictionaryString("#{816}", fellow.GetAttr_Douzhi());
            m_JiantiAttr.text = StrDictionary.GetClientDictionaryString("#{817}", fellow.GetAttr_Jianti());
            m_ZhongxinAttr.text = StrDictionary.GetClientDictionaryString("#{818}", fellow.GetAttr_Zhongxin());
            m_LingdongAttr.text = StrDictionary.GetClientDictionaryString("#{819}", fellow.GetAttr_Lingdong());

            // 星级
            m_PetStarLevel.SetStarLevel(fellow.StarLevel);

            // 亲近度星级
            m_PetCloseLevel.SetCloseLevel(fellow.GetCloseLevel());

            // 攻略属性显示
            if (fellow.IsDouzhiMainAttr())
            {
                // Main is checked before assist, so a stat that passes both checks shows "zhu". A
                // stat passing neither check hides its sprite, and the same pattern repeats for
                // the other three stats.
                m_DouzhiFlagSprite.spriteName = "zhu";
                m_DouzhiFlagSprite.gameObject.SetActive(true);
            }
            else if (fellow.IsDouzhiAssistAttr())
            {
                m_DouzhiFlagSprite.spriteName = "fu";
                m_DouzhiFlagSprite.gameObject.SetActive(true);
            }
            else
            {
                m_DouzhiFlagSprite.gameObject.SetActive(false);
            }

            if (fellow.IsJiantiMainAttr())
            {
                m_JiantiFlagSprite.spriteName = "zhu";
                m_JiantiFlagSprite.gameObject.SetActive(true);
            }
            else if (fellow.IsJiantiAssistAttr())
            {
                m_JiantiFlagSprite.spriteName = "fu";
                m_JiantiFlagSprite.gameObject.SetActive(true);
            }
            else
            {
                m_JiantiFlagSprite.gameObject.SetActive(false);
            }

            if (fellow.IsZhongxinMainAttr())
            {
                m_ZhongxinFlagSprite.spriteName = "zhu";
                m_ZhongxinFlagSprite.gameObject.SetActive(true);
            }
            else if (fellow.IsZhongxinAssistAttr())
            {
                m_ZhongxinFlagSprite.spriteName = "fu";
                m_ZhongxinFlagSprite.gameObject.SetActive(true);
            }
            else
            {
                m_ZhongxinFlagSprite.gameObject.SetActive(false);
            }

            if (fellow.IsLingdongMainAttr())
            {
                m_LingdongFlagSprite.spriteName = "zhu";
                m_LingdongFlagSprite.gameObject.SetActive(true);
            }
            else if (fellow.IsLingdongAssistAttr())
            {
                m_LingdongFlagSprite.spriteName = "fu";
                m_LingdongFlagSprite.gameObject.SetActive(true);
            }
            else
            {
                m_LingdongFlagSprite.gameObject.SetActive(false);
            }
        }
        else
        {
            // 召唤等级 #{1836}
            m_CallLevel.text = StrDictionary.GetClientDictionaryString("#{1836}");

            // 成长 #{1834}
            m_GrowthRate.text = StrDictionary.GetClientDictionaryString("#{1834}");

            // 经验 #{1837}
            m_Exp.text = StrDictionary.GetClientDictionaryString("#{1837}");

            // 后天资质  #{1826} #{1827} #{1828} #{1829}
            m_JiantiZz.text = StrDictionary.GetClientDictionaryString("#{1827}");
            m_DouzhiZz.text = StrDictionary.GetClientDictionaryString("#{1826}");
            m_ZhongxinZz.text = StrDictionary.GetClientDictionaryString("#{1828}");
            m_LingdongZz.text = StrDictionary.GetClientDictionaryString("#{1829}");

            // 属性  #{1830} #{1831} #{1832} #{1833}
            m_JiantiAttr.text = StrDictionary.GetClientDictionaryString("#{1831}");
            m_DouzhiAttr.text = StrDictionary.GetClientDictionaryString("#{1830}");
            m_ZhongxinAttr.text = StrDictionary.GetClientDictionaryString("#{1832}");
            m_LingdongAttr.text = StrDictionary.GetClientDictionaryString("#{1833}");

            // 星级
            m_PetStarLevel.SetStarLevel(0);

            // 亲近度星级
            m_PetCloseLevel.SetCloseLevel(0);

            // 攻略属性显示
            m_DouzhiFlagSprite.gameObject.SetActive(false);
            m_JiantiFlagSprite.gameObject.SetActive(false);
            m_ZhongxinFlagSprite.gameObject.SetActive(false);
            m_LingdongFlagSprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens PetController's explanation popup with two dictionary strings; does nothing when no
    /// PetController instance exists.
    /// </summary>
    public void OnClickOpenDesc()
    {
        if (PetController.Instance() != null)
        {
            PetController.Instance().ShowExplain(StrDictionary.GetClientDictionaryString("#{859}"), StrDictionary.GetClientDictionaryString("#{844}"));
        }
    }

    /// <summary>
    /// Clearing the static reference makes Instance() report null instead of handing out a
    /// destroyed component.
    /// </summary>
    void OnDestroy()
    {
        m_Instance = null;
    }
}
