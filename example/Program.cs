/*
 * Plays fifty 0.1-second frames of the built level, with scripted hits at frames 5, 10 and 20. It
 * prints the HUD whenever its text changes, each hit's effect on target and projectile, and each
 * projectile as it leaves Engine.Objects.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering.Universal;

var level = Level.Build();
var flying = new[] { level.FirstProjectile, level.SecondProjectile }.ToList();
var hud = "";
for (var frame = 0; frame < 50; frame++)
{
    var (projectile, target) = frame switch
    {
        5 => (level.FirstProjectile, level.Player),
        10 => (level.FirstProjectile, level.Slime),
        20 => (level.SecondProjectile, level.Bat),
        _ => default,
    };
    // On other frames the tuple is default, so projectile is null and the null-conditional call
    // also skips its argument, never touching the null target.
    projectile?.SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
    Engine.Step(0.1f);
    var texts = $"lives {level.Life.text}, ammo {level.Ammo.text}, score {level.Score.text}, timer {level.Timer.text}";
    if (texts != hud)
    {
        Console.WriteLine($"{Time.time:0.0} s: {hud = texts}");
    }
    if (projectile != null)
    {
        Console.WriteLine($"{Time.time:0.0} s: {projectile.name} hit {target.name}, still there {Engine.Objects.Contains(target)}, collider {projectile.GetComponent<CircleCollider2D>().enabled}, sprite {projectile.GetComponent<SpriteRenderer>().enabled}, light {projectile.GetComponentInChildren<Light2D>()?.enabled}");
    }
    // ToList copies the lazy Except result, so removing from flying doesn't change the sequence
    // being looped over.
    foreach (var gone in flying.Except(Engine.Objects).ToList())
    {
        Console.WriteLine($"{Time.time:0.0} s: {gone.name} gone");
        flying.Remove(gone);
    }
}
