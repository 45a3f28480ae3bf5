/*
 * Moves this object up one unit each frame and knocks the player away when touched.
 */
using UnityEngine;

public class Thorn : MonoBehaviour
{
    private float speed = 1f;
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Vector3 playerPos = other.transform.position;
            // The blast point sits 1 right and 1 below the player, pushing it up and left.
            other.gameObject.GetComponent<Rigidbody>().AddExplosionForce(2000, new Vector3(playerPos.x + 1f, playerPos.y - 1f, playerPos.z), 20f, 0f);
        }
    }
}
