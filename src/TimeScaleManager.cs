/*
 * Eases Unity's global Time.timeScale toward a target frame by frame. TweenTo stores the target
 * and starts the tween, Update moves it, and Reset either tweens back to 1 or sets 1 at once.
 */
using UnityEngine;

public class TimeScaleManager : MonoBehaviour
{

    public static TimeScaleManager instance;

    private void Awake()
    {
        instance = this;
    }

    private bool isStart = false;
    private float targetScale=0;
    private float tweenTime=0;

    public void TweenTo(float _targetScale,float _time)
    {
        targetScale = _targetScale;
        tweenTime = _time;
        isStart = true;
    }

    public void Reset(bool isTween = true)
    {
        if (isTween)
        {
            // A factor of 1 lands on 1 in the next Update.
            TweenTo(1.0f, 1.0f);
        }
        else
        {
            Time.timeScale = 1.0f;
            isStart = false;
        }
    }

    private void Update()
    {
        if (isStart)
        {
            // The factor is a per-frame fraction, not seconds: with 0.5, scale 0 goes 0.5, 0.75,
            // toward 1.
            Time.timeScale = Mathf.Lerp(Time.timeScale, targetScale, tweenTime);
            // Within 0.001 of targetScale it lands there and the tween stops.
            if(Mathf.Abs(Time.timeScale - targetScale) < 0.001f)
            {
                Time.timeScale = targetScale;
                isStart = false;
            }
        }
    }

}
