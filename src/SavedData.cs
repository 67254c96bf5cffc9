/*
 * Wraps PlayerPrefs to store player life, ammo, total score, and per-level scores and completion
 * times. The getters return fixed defaults when a key is absent.
 */
using UnityEngine;

// ReSharper disable once CheckNamespace
public class SavedData : MonoBehaviour
{
    public void SavePlayerData(int playerLife, int playerAmmo)
    {
        PlayerPrefs.SetInt("Life", playerLife);
        PlayerPrefs.SetInt("Ammo", playerAmmo);
    }

    public void SavePlayerTotalScore(long score)
    {
        // PlayerPrefs has no long setter, so the score is stored as text and parsed back by
        // GetPlayerTotalScore, where the "000000000" default parses to 0.
        PlayerPrefs.SetString("TotalScore", score.ToString());
    }

    public long GetPlayerTotalScore() => long.Parse(PlayerPrefs.GetString("TotalScore", "000000000"));

    public int GetPlayerLife() => PlayerPrefs.GetInt("Life", 3);

    public int GetPlayerAmmo() => PlayerPrefs.GetInt("Ammo", 0);

    /// <summary>
    /// Keys take the form Level_{world}_{level}, so world 2 level 5 gives "Level_2_5". The string
    /// overloads use levelName directly, so both overloads share data when a name follows this
    /// form.
    /// </summary>
    public void SaveLevelScore(int levelScore, int level, int world)
    {
        PlayerPrefs.SetInt("Level_" + world + "_" + level, levelScore);
    }

    public void SaveLevelScore(int levelScore, string levelName)
    {
        PlayerPrefs.SetInt(levelName, levelScore);
    }

    public int GetLevelScore(int level, int world) => PlayerPrefs.GetInt("Level_" + world + "_" + level, 0);

    public int GetLevelScore(string levelName) => PlayerPrefs.GetInt(levelName, 0);

    /// <summary>
    /// Time keys add "_Time" to the score key, giving "Level_2_5_Time" in the same example.
    /// </summary>
    public void SaveTimeToCompleteLevel(int timeToComplete, int level, int world)
    {
        PlayerPrefs.SetInt("Level_" + world + "_" + level + "_Time", timeToComplete);
    }

    public void SaveTimeToCompleteLevel(int timeToComplete, string levelName)
    {
        PlayerPrefs.SetInt(levelName + "_Time", timeToComplete);
    }

    public int GetTimeToCompleteLevel(int level, int world) => PlayerPrefs.GetInt("Level_" + world + "_" + level + "_Time", 0);

    public int GetTimeToCompleteLevel(string levelName) => PlayerPrefs.GetInt(levelName + "_Time", 0);

    public void ResetData()
    {
        PlayerPrefs.DeleteAll();
    }
}
