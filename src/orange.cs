/*
 * Handles an orange piece touching an object tagged "2": each contact point overwrites the shared
 * spawn position in controllers and adds 3 to controllers.inorange, then the piece is destroyed.
 */
using UnityEngine;

public class orange : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inorange = controllers.inorange;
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
        if (coll.gameObject.tag == "2")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Two contacts give 3 + 3 = 6, the count at which controllers spawns yellowobj at
                // the last point written.
                controllers.inorange += 3;

                Debug.Log(numberx);
                Debug.Log(controllers.inorange);

            }



            Destroy(this.gameObject);

        }

    }
}
