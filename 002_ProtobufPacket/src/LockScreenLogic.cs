/*
 * Runs a slide-to-unlock screen. Enabling it resets the slider, marks it locked and enters display
 * power-save mode. A drag that ends past the end marker leaves power save and closes the
 * lock-screen UI, and a shorter drag snaps back. A click can schedule a return to power save ten
 * seconds later.
 */
using UnityEngine;

using Games.Scene;

public class LockScreenLogic : MonoBehaviour
{
    public UIGrid m_scrollGrid;
    public GameObject m_silderObj;

    public GameObject m_sliderEndSp;

    public UIScrollView m_ScrollView;

    private Transform m_SliderPanelTrans;
    private Transform m_SliderEndspTrans;

    private SCREENLOCK_MODE m_CurLockMode;

    private enum SCREENLOCK_MODE
    {
        UNLOCKED = 0,
        LOCKED   = 1
    }

    private static LockScreenLogic m_instance = null;
    public static LockScreenLogic Instance()
    {
        return m_instance;
    }

    void OnEnable()
    {
        m_instance = this;

        InitLockScreen();
        EnterLockMode();

        m_ScrollView.onDragFinished += OnDragFinished;

        m_SliderPanelTrans = m_ScrollView.gameObject.transform;
        m_SliderEndspTrans = m_sliderEndSp.transform;
    }

    void OnDisable()
    {
        LeaveLockMode();

        m_instance = null;

        if( m_ScrollView != null )
        {
            m_ScrollView.onDragFinished -= OnDragFinished;
        }
    }

    public void InitLockScreen()
    {
        ResetLockPosition();
}

    public void EnterLockMode()
    {
        m_CurLockMode = SCREENLOCK_MODE.LOCKED;

        Display.EnterPowerSafeMode();
}

    public void LeaveLockMode()
    {
        m_CurLockMode = SCREENLOCK_MODE.UNLOCKED;

        Display.LeavePowerSafeMode();

        // Drops a relock queued by OnClickOuterFolder so an unlocked screen is not pushed back
        // into power save afterwards.
        CancelInvoke( "BackToLockedScreed" );

        OnCloseUI();
}

    public void ResetLockPosition()
    {
        m_ScrollView.ResetPosition();
}

    void OnDragFinished()
    {
        // Compares the scroll panel's local x with the end sprite's local x; only a drag that
        // finishes strictly past the marker unlocks, and an equal x snaps back.
        if( m_SliderPanelTrans.localPosition.x > m_SliderEndspTrans.localPosition.x )
        {
            LeaveLockMode();
        }
        else
        {
            ResetLockPosition();
        }
    }

    public void OnCloseUI()
    {
        UIManager.CloseUI(UIInfo.LockScreenRoot);
    }

    public void OnClickOuterFolder()
    {
        Invoke( "BackToLockedScreed", 10f );
    }

    private void BackToLockedScreed()
    {
        Display.EnterPowerSafeMode();
        // Cancelling by name also drops other pending calls queued by repeated clicks, so three
        // clicks within ten seconds enter power save once, when the first one fires.
        CancelInvoke( "BackToLockedScreed" );
    }
}
