using TMPro;
using UnityEngine;

public class TimerUIManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private TimerManager timerManager = null;
    [SerializeField]
    private TMP_Text timerText = null;
    private int lastTime;
    // Start is called before the first frame update
    void Start()
    {
        // Both reads give the same value, so the text and lastTime start in step.
        timerText.text = timerManager.GetRemainingTime().ToString();
        lastTime = timerManager.GetRemainingTime();
    }

    // Update is called once per frame
    void Update()
    {
        var currentTime = timerManager.GetRemainingTime();
        // The text refreshes only when the time decreases. If the time rises, the old value stays
        // shown.
        if (lastTime > currentTime)
        {
            timerText.text = timerManager.GetRemainingTime().ToString();
            lastTime = currentTime;
        }
    }
}
