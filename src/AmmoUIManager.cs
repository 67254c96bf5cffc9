/*
 * Shows the player's ammo as "x N" in a text field. It reads the count from the AmmoManager on the
 * object tagged Player and rewrites the text only when the count changes.
 */
using TMPro;
using UnityEngine;

public class AmmoUIManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private TMP_Text ammoText = null;

    private AmmoManager ammoManager;
    private int lastAmmoCount;

    void Start()
    {
        ammoManager = GameObject.FindGameObjectWithTag("Player").GetComponent<AmmoManager>();
        lastAmmoCount = ammoManager.GetCurrentAmmo();
        ammoText.text = "x " + lastAmmoCount;
    }

    void Update()
    {
        var currentAmmo = ammoManager.GetCurrentAmmo();

        if (currentAmmo != lastAmmoCount)
        {
            ammoText.text = "x " + currentAmmo;
            lastAmmoCount = currentAmmo;
        }
    }
}
