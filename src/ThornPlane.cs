using UnityEngine;

public class ThornPlane : MonoBehaviour
{
    [SerializeField] private GameObject thorn;
    public bool real;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            // Spawns 20 units below this plane and rises through it, once per Player collision.
            BoxCollider boxCollider = Instantiate(thorn, new Vector3(transform.position.x, transform.position.y - 20f, transform.position.z), Quaternion.identity).GetComponent<BoxCollider>();
            if (!real)
            {
                // A fake plane's thorn has its collider off, so it rises without pushing the
                // player.
                boxCollider.enabled = false;
            }
        }
    }
}
