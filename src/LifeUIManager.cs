/*
 * Shows the player's health as "x N". It polls the PlayerHealthManager on the Player-tagged object
 * each frame and rewrites the text only when the value differs from the last one shown.
 */
using TMPro;
using UnityEngine;

public class LifeUIManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private TMP_Text healthText = null;

    private PlayerHealthManager healthManager;
    private int lastHealth;

    void Start()
    {
        healthManager = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerHealthManager>();
        lastHealth = healthManager.GetHealth();
        healthText.text = "x " + lastHealth;
    }

    void Update()
    {
        var currentHealth = healthManager.GetHealth();

        if (currentHealth != lastHealth)
        {
            healthText.text = "x " + currentHealth;
            lastHealth = currentHealth;
        }
    }
}
