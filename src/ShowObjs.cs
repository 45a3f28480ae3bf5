/*
 * Hides this object's mesh at start and shows it once the player enters its trigger.
 */
using UnityEngine;

public class ShowObjs : MonoBehaviour
{
    private MeshRenderer render;
    // Start is called before the first frame update
    void Start()
    {
        if (!TryGetComponent<MeshRenderer>(out render))
        {
            Debug.Log($"{typeof(MeshRenderer)} is Not Found");
            Debug.Break();
        }
        // Only drawing is turned off; the collider still receives trigger events while hidden.
        render.enabled = false;
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            Debug.Log("Call");
            render.enabled = true;
        }
    }
}
