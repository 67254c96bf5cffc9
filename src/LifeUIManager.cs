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
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        healthManager = player.GetComponent<PlayerHealthManager>();
        lastHealth = healthManager.GetHealth();
        healthText.text = "x " + lastHealth;
    }

    void Update()
    {
        var currentHealth = healthManager.GetHealth();

        if (currentHealth != this.lastHealth)
        {
            healthText.text = "x " + currentHealth;
            lastHealth = currentHealth;
        }
    }
}
