/*
 * Moves a launcher left and right and drops pieces from it. Each frame a cooldown counter refills,
 * the rigidbody slides along the Horizontal axis, and num picks a material. Pressing Space with a
 * full cooldown spawns the prefab for num at height 3.5, rerolls num and empties the cooldown.
 * Material and prefab use the same bands of num: 1–5, 6–9, 10–12 and 13–14.
 */
using UnityEngine;

public class gunshoot : MonoBehaviour
{
    public Rigidbody2D rb;
    public GameObject obj1;
    public GameObject obj2;
    public GameObject obj3;
    public GameObject obj4;
    public Material M0;
    public Material M1;
    public Material M2;
    public Material M3;
    public Material M4;
    public float speed = 1;
    public int num = 1;
    /// <summary>
    /// Starts equal to the default timemax, so the first drop needs no wait.
    /// </summary>
    private int time = 700;
    public int timemax = 700;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(time<timemax)
        {
            // Grows by 10 per frame, not per second: going from 0 to 700 takes 70 frames. If
            // timemax is not a multiple of 10, an overshoot is clamped on the next frame, and only
            // then does the equality check for a drop pass.
            time += 10;
        }
        else if(time>=timemax)
        {
            time = timemax;
        }

        float x1 = Input.GetAxis("Horizontal");
        float y1 = Input.GetAxis("Vertical");

        Vector3 direction = new Vector3(x1, 0, 0);
        // Normalizing makes each step speed times deltaTime, however far the axis is pushed; a
        // zero axis stays zero.
        direction = direction.normalized * speed * Time.deltaTime;
        rb.MovePosition(rb.transform.position + direction);

        if(num>=1 && num<6)
        {
            this.M0 = M1;
        }
        else if(num>=6 && num<10)
        {
            this.M0 = M2;
        }
        else if(num>=10 && num<13)
        {
            this.M0 = M3;
        }
        else if(num>=13 && num<15)
        {
            this.M0 = M4;
        }
        this.gameObject.GetComponent<Renderer>().material = M0;




        if (Input.GetKeyDown(KeyCode.Space))
        {
            if(num>=1 && num<6 && time==timemax)
            {
                Instantiate(obj1, new Vector3(rb.transform.position.x, 3.5f, 0), Quaternion.identity);
                // Integer Random.Range excludes its upper bound, so num becomes 1–13 and the last
                // band is reached only by 13.
                this.num = Random.Range(1, 14);
                this.time = 0;
                rb.MovePosition(rb.transform.position + new Vector3(0.01f, 0, 0));
            }
            else if(num>=6 && num<10 && time == timemax)
            {
                Instantiate(obj2, new Vector3(rb.transform.position.x, 3.5f, 0), Quaternion.identity);
                this.num = Random.Range(1, 14);
                this.time = 0;
                rb.MovePosition(rb.transform.position + new Vector3(0.01f, 0, 0));
            }
            else if (num >= 10 && num < 13 && time == timemax)
            {
                Instantiate(obj3, new Vector3(rb.transform.position.x, 3.5f, 0), Quaternion.identity);
                this.num = Random.Range(1, 14);
                this.time = 0;
                rb.MovePosition(rb.transform.position + new Vector3(0.01f, 0, 0));
            }
            else if (num >= 13 && num < 15 && time == timemax)
            {
                Instantiate(obj4, new Vector3(rb.transform.position.x, 3.5f, 0), Quaternion.identity);
                this.num = Random.Range(1, 14);
                this.time = 0;
                rb.MovePosition(rb.transform.position + new Vector3(0.01f, 0, 0));
            }

        }
    }
}
