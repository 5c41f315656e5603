/*
 * Handles a qing piece touching an object tagged "5": each contact point overwrites the shared
 * spawn position in controllers and adds 13 to controllers.inqing, then the piece is destroyed.
 */
using UnityEngine;

public class qing : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inqing = controllers.inqing;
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
        if (coll.gameObject.tag == "5")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Two contacts give 13 + 13 = 26, the count at which controllers spawns blueobj at
                // the last point written.
                controllers.inqing += 13;

                Debug.Log(numberx);
                Debug.Log(controllers.inqing);

            }

            Destroy(this.gameObject);

        }

    }
}
