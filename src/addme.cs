/*
 * Reacts to collisions with Player-tagged objects: each contact point becomes the shared spawn
 * position in controllers and adds one to controllers.inred, after which this object is destroyed.
 */
using UnityEngine;

public class addme : MonoBehaviour
{
    /// <summary>
    /// These copy the controllers values once, when the component is created, and are not refreshed
    /// afterwards.
    /// </summary>
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int red = controllers.inred;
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
        if (coll.gameObject.tag == "Player")
        {

            foreach (ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                controllers.inred += 1;

                Debug.Log(numberx);
                Debug.Log(controllers.inred);
            }



            Destroy(this.gameObject);

        }

    }
}
