using UnityEngine;

public class purple : MonoBehaviour
{
    private float numberx = controllers.x;
    private float numbery = controllers.y;
    private int inpurple = controllers.inpurple;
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

    /// <summary>
    /// Empty handler, so purple pieces never merge further. It is the top tier.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D coll)
    {
       


    }
}
