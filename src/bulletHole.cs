/*
 * Destroys its own game object two seconds after Start runs.
 */
using UnityEngine;

public class bulletHole : MonoBehaviour
{
    void Start()
    {
        Destroy(this.gameObject, 2);
    }

    void Update()
    {

    }
}
