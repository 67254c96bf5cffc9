/*
 * Kill destroys the bat's whole GameObject, not only this script.
 */
using UnityEngine;

public class Bat : UnityEngine.MonoBehaviour
{
    public void Kill()
    {
        Destroy(gameObject);
    }
}
