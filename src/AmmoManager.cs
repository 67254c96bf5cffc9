/*
 * Caches the player's ammo, read once from the shared SavedData when Start first runs.
 */
using UnityEngine;

public class AmmoManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private SavedData savedData = null;

    private int currentAmmo;

    void Start()
    {
        currentAmmo = savedData.GetPlayerAmmo();
    }

    public int GetCurrentAmmo() => currentAmmo;
}
