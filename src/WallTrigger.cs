/*
 * Three seconds by default after the player enters this trigger, pushes the Rigidbody on this
 * object or a parent once along x.
 */
using UnityEngine;

public class WallTrigger : MonoBehaviour
{
    [SerializeField] private bool triggerBool;
    [SerializeField] private float triggerTime = 3f;
    [SerializeField] private float triggerSpeed = -100f;
    // Update is called once per frame
    void Update()
    {
        if (triggerBool)
            triggerTime -= Time.deltaTime;
        // The timer is never reset, so a later entry fires on the next frame.
        if (triggerTime < 0 && triggerBool)
        {
            transform.GetComponentInParent<Rigidbody>().AddForce(new Vector3(triggerSpeed, 0, 0));
            triggerBool = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            triggerBool = true;
        }
    }
}
