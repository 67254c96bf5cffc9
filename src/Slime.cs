/*
 * Kill destroys the slime's whole GameObject, not only this script.
 */
using UnityEngine;

public class Slime : UnityEngine.MonoBehaviour
{
    public void Kill()
    {
        Destroy(gameObject);
    }
}
