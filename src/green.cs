/*
 * Handles a green piece touching an object tagged "4": each contact point overwrites the shared
 * spawn position in controllers and adds 7 to controllers.ingreen, then the piece is destroyed.
 */
using UnityEngine;

public class green : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int ingreen = controllers.ingreen;
    public GameObject upobj;
    private int plus;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "4")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Two contacts give 7 + 7 = 14, the count at which controllers spawns qingobj at
                // the last point written.
                controllers.ingreen += 7;

                Debug.Log(numberx);
                Debug.Log(controllers.ingreen);

            }

            Destroy(this.gameObject);

        }

    }
}
