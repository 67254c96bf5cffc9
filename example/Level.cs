/*
 * Builds a small scene from plain GameObjects: a Game object holding the shared SavedData with
 * score and timer scripts, a Player tagged for collisions, a HUD whose four UI scripts each write
 * to one TMP_Text, two enemies and two projectiles. Private serialized fields are filled through
 * Engine.Set, the way a scene file would. All of this wiring happens before any Engine.Step, so
 * every Start that runs later finds its references already set.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering.Universal;

public record Level(GameObject Game, GameObject Player, GameObject Slime, GameObject Bat, GameObject FirstProjectile, GameObject SecondProjectile, TMP_Text Life, TMP_Text Ammo, TMP_Text Score, TMP_Text Timer)
{
    public static Level Build()
    {
        var game = new GameObject("Game");
        var savedData = game.AddComponent<SavedData>();
        Engine.Set(game.AddComponent<ScoreManager>(), "savedData", savedData);
        var timerManager = game.AddComponent<TimerManager>();

        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider2D>();
        Engine.Set(player.AddComponent<AmmoManager>(), "savedData", savedData);
        Engine.Set(player.AddComponent<PlayerHealthManager>(), "savedData", savedData);

        var hud = new GameObject("HUD");
        // Each text is also returned in the record, in the order life, ammo, score, timer, so
        // callers can read what each UI script wrote.
        var texts = new[] { new TMP_Text(), new TMP_Text(), new TMP_Text(), new TMP_Text() };
        Engine.Set(hud.AddComponent<LifeUIManager>(), "healthText", texts[0]);
        Engine.Set(hud.AddComponent<AmmoUIManager>(), "ammoText", texts[1]);
        var scoreUIManager = hud.AddComponent<ScoreUIManager>();
        Engine.Set(scoreUIManager, "scoreText", texts[2]);
        Engine.Set(scoreUIManager, "scoreObject", game);
        var timerUIManager = hud.AddComponent<TimerUIManager>();
        Engine.Set(timerUIManager, "timerText", texts[3]);
        Engine.Set(timerUIManager, "timerManager", timerManager);

        return new Level(game, player, Enemy<Slime>(), Enemy<Bat>(), Projectile("FirstProjectile", true), Projectile("SecondProjectile", false), texts[0], texts[1], texts[2], texts[3]);
    }

    private static GameObject Enemy<T>() where T : Component
    {
        var enemy = new GameObject(typeof(T).Name) { tag = "Enemy" };
        enemy.AddComponent<T>();
        enemy.AddComponent<Collider2D>();
        return enemy;
    }

    private static GameObject Projectile(string name, bool withLight)
    {
        var projectile = new GameObject(name);
        Engine.Set(projectile.AddComponent<ProjectileManager>(), "noCollisionTags", new List<string> { "Player" });
        projectile.AddComponent<CircleCollider2D>();
        projectile.AddComponent<SpriteRenderer>();
        if (withLight)
        {
            // The light sits on a child object linked only by parent, so it is found through
            // GetComponentInChildren and leaves Engine.Objects together with its projectile once
            // that is destroyed.
            new GameObject("Light") { parent = projectile }.AddComponent<Light2D>();
        }
        return projectile;
    }
}
