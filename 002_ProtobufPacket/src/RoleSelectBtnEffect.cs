/*
 * Replays every assigned position and alpha tween from its start each time the object is enabled.
 */
using UnityEngine;

public class RoleSelectBtnEffect : MonoBehaviour
{
    public TweenPosition[] tweenPos;
    public TweenAlpha[] tweenAlpha;

    void OnEnable()
    {
        for(int i=0;i<tweenPos.Length;++i)
        {
            tweenPos[i].ResetToBeginning();
            tweenPos[i].PlayForward();
        }

        for(int i=0;i<tweenAlpha.Length;++i)
        {
            tweenAlpha[i].ResetToBeginning();
            tweenAlpha[i].PlayForward();
        }
    }
}
