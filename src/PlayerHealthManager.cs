/*
 * Caches the player's health, read once from the shared SavedData when Start first runs.
 */
using UnityEngine;

public class PlayerHealthManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private SavedData savedData = null;

    private int health;

    void Start()
    {
        health = savedData.GetPlayerLife();
    }

    public int GetHealth() => health;
}
