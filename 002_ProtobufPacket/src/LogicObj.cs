/*
 * Holds client-side records of the main player's skill slots and impacts. In both types, an id of
 * -1 marks an empty entry. MainPlayerSkillStruct keeps a skill's id, cooldown, added points and
 * layer. MainPlayerImpactInfo keeps an impact's ids, flags and icon data, and derives its
 * remaining time from the moment it was added. Its CompareTo lets lists of impacts be sorted by
 * icon priority and then by remaining time.
 */
using System;
using UnityEngine;

/// <summary>
/// Copied by value, so CleanUp or a setter called on a copy leaves the original unchanged. A
/// default instance has every field 0, so IsValid is true for it until CleanUp sets the id to -1.
/// </summary>
public struct MainPlayerSkillStruct
{
	int             m_nSkillExId;  //技能编号
	int             m_nCDTime;     //技能冷却时间
	int             m_nSkillAddPoint; //技能加点
	int             m_nSkillLayer; //技能层数

    public bool IsValid()
    {
	    return m_nSkillExId != -1;
    }

    public int SkillExId
    {
	    set { m_nSkillExId = value; }
	    get { return m_nSkillExId; }
    }
    public int CDTime
    {
	    set { m_nCDTime = value; }
        get { return m_nCDTime; }
    }
    public int SkillAddPoint
    {
	    set { m_nSkillAddPoint = value; }
	    get { return m_nSkillAddPoint; }
    }
    public int SkillLayer
    {
	    set{ m_nSkillLayer = value; }
	    get { return m_nSkillLayer; }
    }

    /// <summary>
    /// Puts the slot in its empty state: id and layer become -1, cooldown and points become 0.
    /// </summary>
    public void CleanUp()
    {
	    m_nSkillExId    = -1;
	    m_nCDTime       = 0;
	    m_nSkillAddPoint  = 0;
	    m_nSkillLayer   = -1;
    }
}

public class MainPlayerImpactInfo : IComparable
{
    private int m_nImpactId;
    private int m_nImpactLogicId;
    private bool m_bIsForever;
    /// <summary>
    /// Start point of the countdown in RemainTime. CleanUp sets it to the current time.
    /// </summary>
    private DateTime m_AddTime;
    /// <summary>
    /// Seconds counted from m_AddTime, not a live value. Read it through RemainTime.
    /// </summary>
    private float m_fRemainTime;
    private bool m_bIsDisableMove;
    private bool m_bIsDisableSkill;
    private int m_nImpactClass;
    private int m_nImpactSubClass;
    private string m_ImpactIcon;
    private float m_fContinueTime;
    private bool m_bIsReliveContine;
    private string m_ReliveSenderName;
    private bool m_bIsIconAlwaysShow;
    private int m_nIconProi;

	public MainPlayerImpactInfo( )
	{
		CleanUp();
	}

	
	public void CleanUp( )
	{
		m_nImpactId = -1;
		m_nImpactLogicId = -1;
		m_bIsForever    = false;
		m_fRemainTime = 0.0f;
		m_bIsDisableMove = false;
		m_AddTime = DateTime.Now;
        m_nImpactClass = -1;
        m_nImpactSubClass = -1;
        // The icon defaults to the text "-1", not an empty string.
        m_ImpactIcon = "-1";
        m_fContinueTime = 0.0f;
        m_bIsDisableSkill = false;
        m_bIsReliveContine = false;
        m_ReliveSenderName = string.Empty;
        m_bIsIconAlwaysShow = false;
        m_nIconProi = -1;
	}

    /// <summary>
    /// Sorts in ascending order of IconProi, then of current RemainTime. For example, priority 1
    /// comes before 2, and at equal priority 3 seconds left comes before 5. Anything that is not a
    /// MainPlayerImpactInfo, including null, compares as equal.
    /// </summary>
    public int CompareTo( object obj )
    {
        MainPlayerImpactInfo impactInfo = obj as MainPlayerImpactInfo;
        if (impactInfo != null)
        {
            if (IconProi > impactInfo.IconProi)
            {
                return 1;
            }
            else if (IconProi < impactInfo.IconProi)
            {
                return -1;
            }
            else if (IconProi == impactInfo.IconProi)
            {
                // RemainTime is computed from the clock, so two reads during one sort can differ
                // slightly.
                if (RemainTime > impactInfo.RemainTime)
                {
                    return 1;
                }
                else if (RemainTime < impactInfo.RemainTime)
                {
                    return -1;
                }
            }
        }
        return 0;
    }

    public bool IsVaild()
    {
        return m_nImpactId != -1;
    }
    
    public int ImpactId
    {
        set { m_nImpactId = value; }
        get { return m_nImpactId; }
    }

    public int ImpactLogicId
    {
        set { m_nImpactLogicId = value; }
        get { return m_nImpactLogicId; }
    }

    public bool IsForever
    {
        set { m_bIsForever = value; }
        get { return m_bIsForever; }
    }

    public DateTime AddTime
    {
        set { m_AddTime = value; }
        get { return m_AddTime; }
    }

    public float RemainTime
    {
        set 
        {
            m_fRemainTime = value;
        }
        get 
        {
            // For example, RemainTime set to 10 with AddTime 4 seconds ago gives 6, and the value
            // keeps falling below 0 after that. Setting RemainTime does not touch AddTime, so the
            // countdown runs from whatever AddTime holds.
            TimeSpan span = DateTime.Now - m_AddTime;
            return m_fRemainTime - (float)span.TotalSeconds;
        }
    }

    public bool IsDisableMove
    {
        set { m_bIsDisableMove = value; }
        get { return m_bIsDisableMove; }
    }

    public bool IsDisableSkill
    {
        set { m_bIsDisableSkill = value; }
        get { return m_bIsDisableSkill; }
    }

    public int ImpactClass
    {
        set { m_nImpactClass = value; }
        get { return m_nImpactClass; }
    }

    public int ImpactSubClass
    {
        set { m_nImpactSubClass = value; }
        get { return m_nImpactSubClass; }
    }

    public string ImpactIcon
    {
        set { m_ImpactIcon = value; }
        get { return m_ImpactIcon; }
    }

    public float ContinueTime
    {
        set { m_fContinueTime = value; }
        get { return m_fContinueTime; }
    }

    public bool IsReliveContine
    {
        set { m_bIsReliveContine = value; }
        get { return m_bIsReliveContine; }
    }

    public string ReliveSenderName
    {
        set { m_ReliveSenderName = value; }
        get { return m_ReliveSenderName; }
    }

    public bool IsIconAlwaysShow
    {
        set { m_bIsIconAlwaysShow = value; }
        get { return m_bIsIconAlwaysShow; }
    }

    public int IconProi
    {
        set { m_nIconProi = value; }
        get { return m_nIconProi; }
    }
}
