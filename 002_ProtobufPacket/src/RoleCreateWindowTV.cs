/*
 * Forwards the end of the cut-scene animation to the login controller's FenxiangTVPlayOver, and
 * does nothing when no controller instance exists.
 */
using UnityEngine;

using Games.GlobeDefine;


/// <summary>
/// 过场动画
/// </summary>
public class RoleCreateWindowTV : MonoBehaviour {
  

    /// <summary>
    /// 动画播放完毕回调
    /// </summary>
    public void OnFenxiangTVPlayOver()
    {
        if (UIControllerBase<LoginController>.Instance())
        {
            UIControllerBase<LoginController>.Instance().FenxiangTVPlayOver();
        }
    }
}
