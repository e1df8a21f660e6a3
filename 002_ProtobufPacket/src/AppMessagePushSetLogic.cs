/*
 * Builds the push settings list when enabled and saves the choices when disabled. If the game
 * config turns push notifications off, the grid is emptied and nothing is built. Otherwise one row
 * is instantiated per push group in the table, from that group's first entry and its stored on/off
 * state.
 */
using UnityEngine;

public class AppMessagePushSetLogic : MonoBehaviour {

    //消息设置
    //推送设置颗粒Root
    public UIGrid m_PushItemRoot;

	//推送设置颗粒
	public AppMessagePushSetItem m_PushItem;

	void OnEnable () {

        if (!Games.GlobeDefine.GlobeVar._GameConfig.m_bOpenPushNotification)
        {
            // Clearing here removes rows left from an earlier opening while the feature is off.
            Utils.CleanGrid(m_PushItemRoot.gameObject);
            return;
        }
        else
        {
            InitMessageItems();
        }
	}

    void OnDisable()
    {
        AppMessagePushSetData.SaveAppMsgPushInfo();
    }

    void InitMessageItems()
    {
        Utils.CleanGrid(m_PushItemRoot.gameObject);
        int itemIndex = 0;
        var msgSetGroup = Games.Table.TableManager.GetPushNotificationSetGroup();
        foreach (var itrMsgInfo in msgSetGroup)
        {
            if (itrMsgInfo.Value.Count > 0)
            {
                var msgInfo = itrMsgInfo.Value[0];
                if (null != msgInfo)
                {
                    bool isOpen = AppMessagePushSetData.GetAppPushStatusById(msgInfo.Id);
                    // The post-increment names rows "1000", "1001" and so on, counting only groups
                    // that reach this call.
                    GameObject pushItem = AssetManager.InstantiateObjToParent(m_PushItem.gameObject, m_PushItemRoot.gameObject.transform, (itemIndex++ + 1000).ToString());

                    if (pushItem != null)
                    {
                        AppMessagePushSetItem childItem = pushItem.GetComponent<AppMessagePushSetItem>();
                        if (childItem != null)
                        {
                            childItem.InitItem(msgInfo, isOpen);
                        }
                    }
                }
            }
        }

        m_PushItemRoot.Reposition();
    }
}
