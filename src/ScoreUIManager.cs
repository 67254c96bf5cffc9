/*
 * Shows the score as a nine-digit, zero-padded number, capped at 999999999. Start loads the saved
 * score through ScoreManager, and Update rewrites the text only when ScoreManager reports a
 * different value.
 */
using TMPro;
using UnityEngine;

public class ScoreUIManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private TMP_Text scoreText = null;
    [SerializeField]
    private GameObject scoreObject;

    private ScoreManager scoreManager;

    private long score;
    private readonly int maxLengthScoring = 9;

    // Start is called before the first frame update
    void Start()
    {
        scoreManager = scoreObject.GetComponent<ScoreManager>();
        scoreManager.UpdateScoreFromSave();
        score = scoreManager.GetScore();
        if (score > 999999999L)
        {
            score = 999999999L;
        }
        // Pads on the left to maxLengthScoring digits: a score of 1234 has length 4, so five zeros
        // give "000001234".
        int nbZeroToAdd = maxLengthScoring - score.ToString().Length;
        string scoreToWrite = "";
        for (int i = 0; i < nbZeroToAdd; i++)
        {
            scoreToWrite += "0";
        }
        scoreText.text = scoreToWrite + score.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        var currentScore = scoreManager.GetScore();

        if (currentScore != score)
        {
            score = currentScore;
            // The cap keeps the number at nine digits at most, so the padding count reaches zero
            // at the cap.
            if (score > 999999999L)
            {
                score = 999999999L;
            }
            int nbZeroToAdd = maxLengthScoring - score.ToString().Length;
            string scoreToWrite = "";
            for (int i = 0; i < nbZeroToAdd; i++)
            {
                scoreToWrite += "0";
            }
            scoreText.text = scoreToWrite + score.ToString();
        }
    }
}
