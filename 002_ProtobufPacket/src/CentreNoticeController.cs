/*
 * Shows centre-screen notices in two on-screen slots, fed from a static queue of strings. Add
 * turns the input into display text and queues it. Each frame, Update takes at most one queued
 * notice and passes it to ShowNextNotice, which moves the older text from slot 1 up into slot 0
 * and puts the new text in slot 1. Update then hides any slot that has been visible for longer
 * than ShowDuration.
 */
using UnityEngine;
using System.Collections.Generic;

public class CentreNoticeController : MonoBehaviour {
    private static CentreNoticeController m_Instance = null;
    public static CentreNoticeController Instance()
    {
        return m_Instance;
    }

    private const int ShowDuration = 5;     // 持续显示时间，单位秒
    private const int NoticeCount = 2;      // 同屏显示条数

    public GameObject[] m_Notice;
    public UILabel[] m_NoticeLabel;
    private float[] m_ShowTime = new float[NoticeCount]; // 每条开始显示的时间
    private bool m_bNoNotice = true;

    /// <summary>
    /// The queue is static, so notices added while no controller is enabled are kept and are shown
    /// once one is enabled.
    /// </summary>
    static List<string> NoticeList = new List<string>();

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_Instance = null;
    }


	void OnEnable () {
        if (m_Notice.Length != NoticeCount ||
            m_NoticeLabel.Length != NoticeCount)
            return;

        for (int i = 0; i < NoticeCount; i++) {
            m_ShowTime[i] = Time.time;
            m_Notice[i].SetActive(false);
            m_NoticeLabel[i].text = string.Empty;
        }

        // Pending notices turn the expiry check in Update back on as soon as the window is
        // enabled.
        if (NoticeList.Count > 0)
        {
            m_bNoNotice = false;
        }
    }

    void Update()
    {
        // Only one notice is taken per frame, so several Adds in one frame show up over the next
        // frames, each pushing the previous one up.
        string strNextNotice = GetNextNotice();
        if (!string.IsNullOrEmpty(strNextNotice))
        {//判断并显示公告
            ShowNextNotice(strNextNotice);
        }

        if (m_bNoNotice)
            return;

        if (m_Notice.Length != NoticeCount ||
            m_NoticeLabel.Length != NoticeCount)
        {//判断是否正确引用了公告
            return;
        }
        // First assume nothing is showing, then clear the flag again if any slot is still within
        // its time. Once both slots expire, the expiry loop stops running until Add sets the flag
        // again.
        m_bNoNotice = true;
        for (int i = 0; i < NoticeCount; i++)
        {
            // Example: a notice shown at Time.time 10 is hidden on the first frame after 15.
            if (Time.time - m_ShowTime[i] > ShowDuration)//判断当前公告已经显示的时间
            {
                m_Notice[i].SetActive(false);
                m_NoticeLabel[i].text = string.Empty;
            }
            else
            {
                if (m_bNoNotice)
                {
                    m_bNoNotice = false;
                }
            }
        }
    }

	public void Add(string szNotice, bool bFilterRepeat = false)
    {
        
        string strTmp = string.Empty;
        if (!string.IsNullOrEmpty(szNotice))
        {
            // A leading '#' marks text to be formatted from the server dictionary. A null or empty
            // input leaves strTmp empty; it is still queued, but Update skips it when it is
            // dequeued.
            if (szNotice[0] == '#')
            {
                strTmp = StrDictionary.GetServerDictionaryFormatString(szNotice);//如果“#”开头从表中提取内容
            }
            else
            {
                strTmp = szNotice;
            }
        }

        // Repeat filtering compares only with the most recently queued entry, and an empty queue
        // always takes the notice.
        if (NoticeList.Count > 0 && bFilterRepeat)
        {
            if (NoticeList[NoticeList.Count - 1] != strTmp)
            {
                NoticeList.Add(strTmp);//缓存到公告列表当中
            }
        }
        else
        {
            NoticeList.Add(strTmp);
        }
        m_bNoNotice = false;
    }

    string GetNextNotice()
    {
        string strNextNotice = string.Empty;
        if (NoticeList.Count <= 0)
        {
            strNextNotice = string.Empty;
        }
        else
        {
            strNextNotice = NoticeList[0];
            NoticeList.RemoveAt(0);
        }
        return strNextNotice;
    }

    void ShowNextNotice(string szNotice)
    {
        // The new notice always goes into slot 1. Slot 1's old text moves to slot 0 with a fresh
        // timer, so it stays on screen for another full ShowDuration.
        if (m_Notice[0].activeSelf)
        {
            // 0->1, 1->produce
            m_NoticeLabel[0].text = m_NoticeLabel[1].text;
            m_ShowTime[0] = Time.time;
        }
        else if (m_Notice[1].activeSelf)
        {
            // 1->0, 1->produce
            m_NoticeLabel[0].text = m_NoticeLabel[1].text;
            m_Notice[0].SetActive(true);
            m_ShowTime[0] = Time.time;
        }

        m_NoticeLabel[1].text = szNotice;
        m_Notice[1].SetActive(true);
        m_ShowTime[1] = Time.time;
    }
}
