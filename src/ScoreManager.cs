/*
 * Caches the saved total score as a long; it changes only when UpdateScoreFromSave rereads it.
 */
using UnityEngine;

public class ScoreManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private SavedData savedData = null;

    private long score;

    public void UpdateScoreFromSave()
    {
        score = savedData.GetPlayerTotalScore();
    }

    public long GetScore() => score;
}
