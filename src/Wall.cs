/*
 * Knocks the player back on contact and makes this wall a trigger so it can be passed through
 * afterwards.
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    private BoxCollider boxCollider;
    // Start is called before the first frame update
    void Start()
    {
        boxCollider = transform.GetComponent<BoxCollider>();
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            boxCollider.isTrigger = true;
            Vector3 playerPos = collision.transform.position;
            // Force 1000 from a point 1 right and 1 below the player pushes it up and left.
            collision.gameObject.GetComponent<Rigidbody>().AddExplosionForce(1000, new Vector3(playerPos.x + 1f, playerPos.y - 1f, playerPos.z), 20f, 0f);
        }
    }
}
