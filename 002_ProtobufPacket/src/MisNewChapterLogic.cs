/*
 * Shows a new-chapter banner for the chapter held in the static ChapterID, then closes itself.
 * ShowNewChapter stores the ID and opens the UI. OnEnable and the show callback both fill the
 * labels through UpdataUI, which also starts timers: one allows a manual close after one second,
 * and the other closes the window after three.
 */
using UnityEngine;
using Games.Mission;

public class MisNewChapterLogic : MonoBehaviour
{
    // 存储把那个章节数据
    public static int ChapterID = -1;
    // 能否关闭章节界面
    private bool m_bIsCanClose = false;

    public UILabel m_NewChapterName;
    public TweenAlpha m_TweenAlpha;

    public GameObject m_NewSection;
    public UILabel m_NewSectionLabel;

    static private MisNewChapterLogic m_Instance = null;
    static public MisNewChapterLogic Instance()
    {
        return m_Instance;
    }

    void OnEnable()
    {
        m_Instance = this;

        UpdataUI();

        if (GameManager.SoundManager != null)
        {
            GameManager.SoundManager.PlaySoundEffect(111, 1.0f);
        }
    }

    void OnDisable()
    {
        m_Instance = null;
    }

    void CleanUpUI()
    {
        m_bIsCanClose = false;
        m_NewChapterName.text = string.Empty;
        m_NewSection.SetActive(false);
        m_NewSectionLabel.text = string.Empty;
    }

    public void OnCloseWindow()
    {
        // Manual closes are ignored until SetCanClose has run; the three-second invoke comes after
        // it, so it always closes.
        if (!m_bIsCanClose)
        {
            return;
        }

        UIManager.CloseUI(UIInfo.NewChapter);
    }

    public static void ShowNewChapter(int nChapterID)
    {
        // IDs of -1 or less are ignored and leave the previous ChapterID in place.
        if (nChapterID <= -1)
        {
            return;
        }
        ChapterID = nChapterID;
        UIManager.ShowUI(UIInfo.NewChapter, OnShowNewChapter);
    }

    static private void OnShowNewChapter(bool isSuccess, object param)
    {
        if (Instance() == null)
        {
            return;
        }
        // Refreshes an instance that was already enabled; a newly enabled one was already filled
        // in OnEnable.
        Instance().UpdataUI();
    }

    void UpdataUI()
    {
        CleanUpUI();

        var iterSection = Games.Table.TableManager.GetMisChapter();
        foreach (var item in iterSection)
        {
            // A null group is skipped and the search goes on with the next group.
            if (item.Value == null)
            {
                continue;
            }

            for (int nIndex = 0; nIndex < item.Value.Count; ++nIndex)
            {
                var data = Games.Table.TableManager.GetMisChapterByID(item.Key, nIndex);
                if (data == null)
                {
                    continue;
                }

                // The break leaves only this group's loop, and later groups are still searched, so
                // a later matching entry overwrites the chapter name.
                if (ChapterID == data.ChapterID)
                {
                    m_NewChapterName.text = data.ChapterName;
                    // The section line is shown only when the match is the first entry of its
                    // group.
                    if (nIndex == 0)
                    {
                        m_NewSection.SetActive(true);
                        m_NewSectionLabel.text = data.Section;
                    }

                    break;
                }
            }
        }

        // Pending timers are cancelled first, so a repeated show restarts the 1 s and 3 s
        // countdowns instead of stacking them. Invoke finds methods by string name, so renaming
        // SetCanClose or OnCloseWindow must be matched here.
        CancelInvoke("SetCanClose");
        CancelInvoke("OnCloseWindow");

        Invoke("SetCanClose", 1.0f);
        Invoke("OnCloseWindow", 3.0f);
    }

    private void SetCanClose()
    {
        m_bIsCanClose = true;
    }
}
