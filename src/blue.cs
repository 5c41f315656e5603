/*
 * Handles a blue piece touching an object tagged "6": each contact point overwrites the shared
 * spawn position in controllers and adds 19 to controllers.inblue, then the piece is destroyed.
 */
using UnityEngine;

public class blue : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inblue = controllers.inblue;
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
        if (coll.gameObject.tag == "6")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Two contacts give 19 + 19 = 38, the count at which controllers spawns purpleobj
                // at the last point written.
                controllers.inblue += 19;

                Debug.Log(numberx);
                Debug.Log(controllers.inblue);

            }

            Destroy(this.gameObject);

        }

    }
}
