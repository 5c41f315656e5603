/*
 * Handles a yellow piece touching an object tagged "3": each contact point overwrites the shared
 * spawn position in controllers and adds 5 to controllers.inyellow, then the piece is destroyed.
 */
using UnityEngine;

public class yellow : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inyellow = controllers.inyellow;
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
        if (coll.gameObject.tag == "3")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;
                

                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Two contacts give 5 + 5 = 10, the count at which controllers spawns greenobj at
                // the last point written.
                controllers.inyellow += 5;

                Debug.Log(numberx);
                Debug.Log(controllers.inyellow);

            }



            Destroy(this.gameObject);

        }

    }
}
