/*
 * Kills any Slime or Bat enemy the projectile touches. On hitting any tag not in noCollisionTags,
 * it disables its collider, sprite and child light, then destroys the object two seconds later.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProjectileManager : UnityEngine.MonoBehaviour
{
    [SerializeField]
    private List<string> noCollisionTags;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Enemy"))
        {
            if (collision.gameObject.TryGetComponent(out Slime slime))
            {
                slime.Kill();
            }
            else if (collision.gameObject.TryGetComponent(out Bat bat))
            {
                bat.Kill();
            }
        }

        // A tag missing from the list gives -1 and stops the projectile, so an Enemy that is not
        // listed is both killed and stops it.
        if (noCollisionTags.IndexOf(collision.tag) == -1)
        {
            GetComponent<CircleCollider2D>().enabled = false;
            GetComponent<SpriteRenderer>().enabled = false;
            UnityEngine.Rendering.Universal.Light2D light = GetComponentInChildren<UnityEngine.Rendering.Universal.Light2D>();
            if (light != null)
            {
                light.enabled = false;
            }
            else
            {
                print("pas trouvé");
            }
            Destroy(gameObject, 2f);
        }
    }
}
