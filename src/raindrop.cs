/*
 * Receives particle collisions on this object but does nothing with them.
 */
using UnityEngine;

public class raindrop : MonoBehaviour
{

    void OnParticleCollision(GameObject test)
    {
       
    }
}
