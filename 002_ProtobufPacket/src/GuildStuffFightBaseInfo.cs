/*
 * Shows the player's high, mid and low stuff counts, points and submit limits in a small panel,
 * and keeps that panel open only while its conditions hold. The static OnChangeScene closes the
 * panel when the running scene is not 95. Otherwise it starts DelayCheckInfo, which after one
 * second opens the panel only if the activity tip is active, the player has a guild and the
 * backpack holds the configured needed item. Once the panel is open, UpdateStuffData compares the
 * current counts with the last counts it saw, plays fly tweens for increases and sets the labels
 * after matching delays. Update repeats the scene, tip and item checks every three seconds and
 * closes the panel when any of them fails.
 */
using System.Collections;
using Games.GlobeDefine;
using Games.Item;
using Games.Table;
using UnityEngine;


public class GuildStuffFightBaseInfo : UIControllerBase<GuildStuffFightBaseInfo>
{
    public UILabel labelStuffHigh;
    public UILabel labelStuffMid;
    public UILabel labelStuffLow;
    public UILabel labelTotalPoint;

    public UILabel labelSelfLimitTime;
    public UILabel labelTeamLimitTime;

    public TweenPosition[] tpStuffFlyHigh;
    public TweenPosition[] tpStuffFlyMid;
    public TweenPosition[] tpStuffFlyLow;

    public GameObject objTip;
    /// <summary>
    /// Countdown in seconds to the next check in Update; because it starts at 0, the first check
    /// runs on the first frame.
    /// </summary>
    private float m_updateTimer = 0f;

    /// <summary>
    /// Counts seen by the previous UpdateStuffData call. They start at 0, so the first call treats
    /// every existing item as newly gained and plays fly tweens for all of them if the panel is
    /// active.
    /// </summary>
    int m_lastStuffHigh;
    int m_lastStuffMid;
    int m_lastStuffLow;

    public static void OnChangeScene()
    {
        if (GameManager.RunningScene != 95)
        {
            UIManager.CloseUI(UIInfo.GuildStuffFightBaseInfo);
        }
        else
        {
            // A static method has no MonoBehaviour of its own, so the coroutine runs on
            // AssetLoader's instance.
            AssetLoader.Instance.StartCoroutine(DelayCheckInfo());
        }
    }

    static IEnumerator DelayCheckInfo()
    {
        yield return new WaitForSeconds(1.0f);
        // The tip and item checks are also made by Update, which would close the panel again if
        // either failed.
        if (!GuildStuffFightData.IsShowActiveTip())
        {
            yield break;
        }

        if (!GameManager.PlayerDataPool.IsHaveGuild())
        {
            yield break;
        }

        ItemPack backPack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);

        int checkItemCount = backPack.GetItemCountByDataId(GlobeVar._GameConfig.m_GuildStuffFightNeedItem);
        if (checkItemCount <= 0)
        {
            yield break;
        }

        //update ui
        UIManager.ShowUI(UIInfo.GuildStuffFightBaseInfo);
    }
    
    void Awake()
    {
        SetInstance(this);
    }

    void OnEnable()
    {     
        // Hides every fly tween object so that none shows until BeginAnimStuffFly turns it on.
        for (int i = 0; i < tpStuffFlyHigh.Length; ++i )
        {
            tpStuffFlyHigh[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < tpStuffFlyMid.Length; ++i)
        {
            tpStuffFlyMid[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < tpStuffFlyLow.Length; ++i)
        {
            tpStuffFlyLow[i].gameObject.SetActive(false);
        }
    }

    void Start()
    {       
        UpdateStuffData();
    }

    public void UpdateStuffData()
    {
        labelSelfLimitTime.text = StrDictionary.GetClientDictionaryString("#{8565}", GuildStuffFightData.m_selfLimitSubmitTime);
        labelTeamLimitTime.text = StrDictionary.GetClientDictionaryString("#{8716}", GuildStuffFightData.m_teamLimitSubmitTime);

        labelTotalPoint.text = StrDictionary.GetClientDictionaryString("#{8717}", GuildStuffFightData.m_selfPoint);

        // A positive delta is the number of items gained since the last call. A delta of zero or
        // less starts no tweens, because BeginAnimStuffFly's loop does not run. Example: last
        // counts 0,0,0 and current counts 3,2,1 give deltas 3,2,1, so the mid tweens start 0.3 s
        // and the low tweens 0.5 s after the high ones.
        int highDelta = GuildStuffFightData.m_selfStuffData.m_stuffCountHigh - m_lastStuffHigh;
        int midDelta = GuildStuffFightData.m_selfStuffData.m_stuffCountMid - m_lastStuffMid;
        int lowDelta = GuildStuffFightData.m_selfStuffData.m_stuffCountLow - m_lastStuffLow;

        // Coroutines need the object active in the hierarchy, so when it is inactive, or when
        // nothing grew, the labels are set at once instead.
        if ((highDelta > 0 || midDelta > 0 || lowDelta > 0) && gameObject.activeInHierarchy)
        {
            BeginAnimStuffFly(tpStuffFlyHigh, highDelta, 0);
            BeginAnimStuffFly(tpStuffFlyMid, midDelta, highDelta * 0.1f);
            BeginAnimStuffFly(tpStuffFlyLow, lowDelta, (midDelta + highDelta) * 0.1f);

            // With deltas 3,2,1 the delays are 0.1, 0.3 and 0.2. DelaySetNum therefore sets the
            // high label after 0.6 s, the mid label 0.3 s later and the low label 0.2 s after
            // that.
            float delay1 = highDelta > 0 ? 0.1f : 0;
            float delay2 = midDelta > 0 ? highDelta * 0.1f : 0;
            float delay3 = lowDelta > 0 ? midDelta * 0.1f : 0;

            StartCoroutine(DelaySetNum(delay1, delay2, delay3));
        }
        else
        {
            labelStuffHigh.text = GuildStuffFightData.m_selfStuffData.m_stuffCountHigh.ToString();
            labelStuffMid.text = GuildStuffFightData.m_selfStuffData.m_stuffCountMid.ToString();
            labelStuffLow.text = GuildStuffFightData.m_selfStuffData.m_stuffCountLow.ToString();
        }

        // Stored after both branches so that the next call's deltas measure only what changed
        // after this call.
        m_lastStuffHigh = GuildStuffFightData.m_selfStuffData.m_stuffCountHigh;
        m_lastStuffMid = GuildStuffFightData.m_selfStuffData.m_stuffCountMid;
        m_lastStuffLow = GuildStuffFightData.m_selfStuffData.m_stuffCountLow;
    }

    IEnumerator DelaySetNum(float delay1, float delay2, float delay3)
    {
        if (delay1 > 0)
        {
            yield return new WaitForSeconds(delay1 + 0.5f);
        }
        labelStuffHigh.text = GuildStuffFightData.m_selfStuffData.m_stuffCountHigh.ToString();

        if (delay2 > 0)
        {
            yield return new WaitForSeconds(delay2);
        }
        labelStuffMid.text = GuildStuffFightData.m_selfStuffData.m_stuffCountMid.ToString();

        if (delay3 > 0)
        {
            yield return new WaitForSeconds(delay3);
        }
        labelStuffLow.text = GuildStuffFightData.m_selfStuffData.m_stuffCountLow.ToString();
    }

    void BeginAnimStuffFly(TweenPosition[] tps, int count, float delayParm)
    {
        // Starts one tween per gained item, spaced 0.1 s apart after delayParm. Counts larger than
        // the array only use the tweens that exist. Example: count 3 and delayParm 0.3 give delays
        // 0.3, 0.4 and 0.5.
        for (int i = 0; i < count; ++i )
        {
            if (i >= tps.Length)
            {
                continue;
            }
            tps[i].gameObject.SetActive(true);

            tps[i].delay = i * 0.1f + delayParm;
            tps[i].ResetToBeginning();
            tps[i].PlayForward();
        }
    }

    public void OnObjTweenPosFinish(TweenScale ts)
    {
        ts.ResetToBeginning();
        ts.PlayForward();
    }

    public void OnObjTweenFinish(GameObject obj)
    {
        obj.SetActive(false);
    }

    public void OnClickShowTip()
    {
        objTip.SetActive(true);
    }

    public void OnClickCloseTip()
    {
        objTip.SetActive(false);
    }

    void Update()
    {
        if (m_updateTimer > 0)
        {
            m_updateTimer -= Time.deltaTime;
        }

        if (m_updateTimer <= 0)
        {
            // The timer is reset before the checks, so they run once every three seconds rather
            // than every frame.
            m_updateTimer = 3.0f;

            if (GameManager.RunningScene != 95 || !GuildStuffFightData.IsShowActiveTip())
            {
                UIManager.CloseUI(UIInfo.GuildStuffFightBaseInfo);
                return;
            }

            ItemPack backPack = GameManager.PlayerDataPool.GetItemPack(ItemPack.Type.TYPE_BACKPACK);

            int checkItemCount = backPack.GetItemCountByDataId(GlobeVar._GameConfig.m_GuildStuffFightNeedItem);
            if (checkItemCount <= 0)
            {
                UIManager.CloseUI(UIInfo.GuildStuffFightBaseInfo);
                return;
            }
        }
    }
}
