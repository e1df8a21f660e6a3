/*
 * Shows scrolling marquee notices one at a time, taking them from five queues kept in
 * PlayerDataPool; a lower-numbered queue is always emptied before a higher one is read.
 * AddRollNotice appends a string to the queue for its priority and asks ShowRollNotice to start
 * playback; ShowRollNotice does nothing while a notice is scrolling. A repeating UpdateRoll moves
 * the label left each tick. Once the label has fully left the clip area, it pulls the next notice,
 * or hides the banner when every queue is empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;

public class RollNotice : MonoBehaviour
{
    /// <summary>
    /// Each value matches a queue index: FIRST uses RollNoticeList0, through FIFTH using
    /// RollNoticeList4.
    /// </summary>
    public enum NOTICE_PRIORITY
    { 
        FIRST =0,
        SECOND =1,
        THIRD =2,
        FOURTH =3,
        FIFTH =4
    }
    public UILabel objNoticeLables;
    public GameObject BackGround;
    Transform m_NoticTransform = null;

    private static RollNotice m_instance;
    /// <summary>
    /// Width of the visible strip; a notice starts at x = ClipWidth and ends once x drops below
    /// -ClipWidth minus the label width.
    /// </summary>
    public float ClipWidth = 0;
    /// <summary>
    /// Distance moved left on each UpdateRoll tick.
    /// </summary>
    public float RollSpeed = 0;
    
    /// <summary>
    /// True while a notice is scrolling; ShowRollNotice returns early while it is set.
    /// </summary>
    bool bPlayRollFlag = false;


    public static RollNotice Instance()
    {
        return m_instance;
    }
    //AddRollNotice("chatstr",0)走马灯添加
    public void AddRollNotice(string strNotice, int priority)
    {
        if (string.IsNullOrEmpty(strNotice))
        {
            return;
        }

        List<string> NoticeList0 = GameManager.PlayerDataPool.RollNoticeList0;
        List<string> NoticeList1 = GameManager.PlayerDataPool.RollNoticeList1;
        List<string> NoticeList2 = GameManager.PlayerDataPool.RollNoticeList2;
        List<string> NoticeList3 = GameManager.PlayerDataPool.RollNoticeList3;
        List<string> NoticeList4 = GameManager.PlayerDataPool.RollNoticeList4;

        // A priority outside 0 to 4 is added to no queue, yet ShowRollNotice still runs.
        if (priority == (int)NOTICE_PRIORITY.FIRST)
        {
            NoticeList0.Add(strNotice);
        }
        else if(priority == (int)NOTICE_PRIORITY.SECOND)
        {
            NoticeList1.Add(strNotice);
        }
        else if (priority == (int)NOTICE_PRIORITY.THIRD)
        {
            NoticeList2.Add(strNotice);
        }
        else if (priority == (int)NOTICE_PRIORITY.FOURTH)
        {
            NoticeList3.Add(strNotice);
        }
        else if (priority == (int)NOTICE_PRIORITY.FIFTH)
        {
            NoticeList4.Add(strNotice);
        }

        ShowRollNotice();
    }

    void Awake()
    {
        m_instance = this;
        if (null != objNoticeLables)
            m_NoticTransform = objNoticeLables.gameObject.transform;
    }

    void Start()
    {
        // Starts with the banner hidden and the play flag cleared.
        CleanUp();

		// UpdateRoll is first called after 0.1 s, then every 0.02 s.
		InvokeRepeating("UpdateRoll", 0.1f, 0.02f);
    }


    void UpdateRoll()
    {
        if (bPlayRollFlag == false)
        {
            return;
        }

        if (null == objNoticeLables || null == m_NoticTransform)
        {
            return;
        }

        Vector3 vec = m_NoticTransform.localPosition;
        vec.x = vec.x - RollSpeed;
        m_NoticTransform.localPosition = vec;
        // Worked example: with ClipWidth 400, label width 300 and RollSpeed 2, the label starts at
        // x = 400 and passes -700 after 551 ticks, about 11 s at 0.02 s per tick.
        if (vec.x < -ClipWidth - objNoticeLables.width)
        {
            List<string> NoticeList0 = GameManager.PlayerDataPool.RollNoticeList0;
            List<string> NoticeList1 = GameManager.PlayerDataPool.RollNoticeList1;
            List<string> NoticeList2 = GameManager.PlayerDataPool.RollNoticeList2;
            List<string> NoticeList3 = GameManager.PlayerDataPool.RollNoticeList3;
            List<string> NoticeList4 = GameManager.PlayerDataPool.RollNoticeList4;

            if (NoticeList0.Count > 0)
            {
                // The flag must be cleared first, because ShowRollNotice returns at once while it
                // is set.
                bPlayRollFlag = false;
                ShowRollNotice();
            }
            else if (NoticeList1.Count > 0)
            {
                bPlayRollFlag = false;
                ShowRollNotice();
            }
            else if (NoticeList2.Count > 0)
            {
                bPlayRollFlag = false;
                ShowRollNotice();
            }
            else if (NoticeList3.Count > 0)
            {
                bPlayRollFlag = false;
                ShowRollNotice();
            }
            else if (NoticeList4.Count > 0)
            {
                bPlayRollFlag = false;
                ShowRollNotice();
            }
            else
            {
                // Every queue is empty, so the banner is hidden and scrolling stops.
                CleanUp();
            }
            return;
        }

    }

    void OnDestroy()
    {
        m_instance = null;
    }

    void Init()
    {
        // Puts the label back at the right edge of the clip area with empty text, and makes the
        // background visible for a new notice.
        if (objNoticeLables && BackGround)
        {
            m_NoticTransform.localPosition = new Vector3(ClipWidth, 0, 0);
            objNoticeLables.text = string.Empty;
			if (BackGround.activeInHierarchy == false)
			{
				BackGround.SetActive(true);
			}
		}
    }

    void CleanUp()
    {
        bPlayRollFlag = false;
        if (objNoticeLables && BackGround)
        {
            objNoticeLables.text = string.Empty;
            BackGround.SetActive(false);
        }
    }

    /// <summary>
    /// Takes the head of the highest-priority non-empty queue, shows it through InitInfo and then
    /// removes it from that queue.
    /// </summary>
    public void ShowRollNotice()
    {
        if (bPlayRollFlag == true)
        {
            return;
        }
        List<string> NoticeList0 = GameManager.PlayerDataPool.RollNoticeList0;
        List<string> NoticeList1 = GameManager.PlayerDataPool.RollNoticeList1;
        List<string> NoticeList2 = GameManager.PlayerDataPool.RollNoticeList2;
        List<string> NoticeList3 = GameManager.PlayerDataPool.RollNoticeList3;
        List<string> NoticeList4 = GameManager.PlayerDataPool.RollNoticeList4;

        if (NoticeList0.Count <= 0 && NoticeList1.Count <= 0 && NoticeList2.Count <= 0 && NoticeList3.Count <= 0 && NoticeList4.Count <= 0)
        {
            return;
        }
        if (NoticeList0.Count > 0)
        {
            InitInfo(NoticeList0);
            // InitInfo reads element 0, so the removal must come after that call.
            NoticeList0.RemoveAt(0);
        }
        else if(NoticeList1.Count >0)
        {
            InitInfo(NoticeList1);
            NoticeList1.RemoveAt(0); 
        }
        else if (NoticeList2.Count > 0)
        {
            InitInfo(NoticeList2);
            NoticeList2.RemoveAt(0); 
        }
        else if (NoticeList3.Count > 0)
        {
            InitInfo(NoticeList3);
            NoticeList3.RemoveAt(0); 
        }
        else if (NoticeList4.Count > 0)
        {
            InitInfo(NoticeList4);
            NoticeList4.RemoveAt(0); 
        }
    }

    /// <summary>
    /// Strings beginning with '#' are expanded through the server dictionary; other strings are
    /// shown as they are. The play flag is set even when the label is missing or the string is
    /// empty.
    /// </summary>
    public void InitInfo(List<string> NoticeList)
    {
        string strNotice = NoticeList[0]; 
        if (objNoticeLables && !string.IsNullOrEmpty(strNotice))
        {
            Init();            
            string noticeContent = string.Empty;
            char preChar = strNotice[0];
            if (preChar == '#')
            {
                noticeContent = StrDictionary.GetServerDictionaryFormatString(strNotice);
            }
            else
            {
                noticeContent = strNotice;
            }

            objNoticeLables.text = noticeContent;            
        }
        bPlayRollFlag = true;
    }    
}
