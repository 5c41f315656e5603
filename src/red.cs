using UnityEngine;

public class red : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inred = controllers.inred;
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
        // Two red pieces each add 2 for one contact, which reaches 4, the orange threshold in
        // controllers.
        if(coll.gameObject.tag=="1")
        {

           foreach(ContactPoint2D c in coll.contacts)
            {
                Vector2 pos = c.point;


                controllers.x = pos.x;
                controllers.y = pos.y;
                numberx = controllers.x;

                // Extra contact points add more; controllers keeps what passes the threshold.
                controllers.inred += 2;

                Debug.Log(numberx);
                Debug.Log(controllers.inred);

            }

            

            Destroy(this.gameObject);

        }

    }
}
