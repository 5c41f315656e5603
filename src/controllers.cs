using UnityEngine;

/// <summary>
/// Turns the per-colour counters into higher-tier pieces at the last recorded contact point, and
/// scores each merge.
/// </summary>
public class controllers : MonoBehaviour
{
    public GameObject redobj;
    public GameObject orangeobj;
    public GameObject yellowobj;
    public GameObject greenobj;
    public GameObject qingobj;
    public GameObject blueobj;
    public GameObject purpleobj;
    public int scorenumber;
    public UnityEngine.UI.Text uitext;
    /// <summary>
    /// The shared spawn point, written by whichever piece collided last. It starts at (1,1).
    /// </summary>
    public static float x = 1f;
    public static float y = 1f;

    /// <summary>
    /// Each counter is bumped by two colliding pieces and drops by its threshold here on reaching it.
    /// </summary>
    public static int inred = 0;
    public static int inorange = 0;
    public static int inyellow = 0;
    public static int ingreen = 0;
    public static int inqing = 0;
    public static int inblue = 0;
    public static int inpurple = 0;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        // Only one tier merges per frame because of the else-if chain. A counter that passes its
        // threshold keeps the rest for the next frame.
        if (inred >= 4)
        {
            Instantiate(orangeobj, new Vector3(x, y, 0), Quaternion.identity);
            inred -= 4;
            // Rewards double per tier: 4, 8, 16, 32, 64, 128.
            this.scorenumber += 4;
            uitext.text = "score:" + scorenumber.ToString();
        }
        else if (inorange >= 6)
        {
            Instantiate(yellowobj, new Vector3(x, y, 0), Quaternion.identity);
            inorange -= 6;
            this.scorenumber += 8;
            uitext.text = "score:" + scorenumber.ToString();
        }
        else if (inyellow >= 10)
        {
            Instantiate(greenobj, new Vector3(x, y, 0), Quaternion.identity);
            inyellow -= 10;
            this.scorenumber += 16;
            uitext.text = "score:" + scorenumber.ToString();
        }
        else if (ingreen >= 14)
        {
            Instantiate(qingobj, new Vector3(x, y, 0), Quaternion.identity);
            ingreen -= 14;
            this.scorenumber += 32;
            uitext.text = "score:" + scorenumber.ToString();
        }
        else if (inqing >= 26)
        {
            Instantiate(blueobj, new Vector3(x, y, 0), Quaternion.identity);
            inqing -= 26;
            this.scorenumber += 64;
            uitext.text = "score:" + scorenumber.ToString();
        }
        else if (inblue >= 38)
        {
            Instantiate(purpleobj, new Vector3(x, y, 0), Quaternion.identity);
            inblue -= 38;
            this.scorenumber += 128;
            uitext.text = "score:" + scorenumber.ToString();
        }




    }
}
