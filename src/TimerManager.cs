/*
 * Counts a level timer down by one for each second of game time, starting from the serialized
 * value capped at 999. It keeps that starting value for GetLevelTime.
 */
using UnityEngine;

public class TimerManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private int chrono = 400;
    private int chronoMax = 999;
    private int levelTime;

    private float startingTime;

    private void Start()
    {
        if(chrono > chronoMax)
        {
            chrono = chronoMax;
        }
        levelTime = chrono;
        startingTime = Time.time;
    }

    private void Update()
    {
        if (Time.time - startingTime >= 1f)
        {
            chrono--;
            startingTime = Time.time;
        }
    }

    public int GetRemainingTime() => chrono;
    public int GetLevelTime() => levelTime;
}
