using UnityEngine;
using UnityEngine.UI;

public class XinC : MonoBehaviour
{
    public GameObject xinshoujc;

    public int isfirsttime = -1;
    // Start is called before the first frame update
    void Start()
    {
        // A missing key reads as 0, which means a first run; writing 2 keeps the overlay from
        // showing again.
        isfirsttime = PlayerPrefs.GetInt("isfirsttime", 0);

        if (isfirsttime == 0)
        {
            // The overlay shows for three seconds, and the ad request fires halfway, at 1.5
            // seconds.
            Invoke("xxg", 3f);
            Invoke("gbxs", 1.5f);
            xinshoujc.SetActive(true);
            PlayerPrefs.SetInt("isfirsttime", 2);
        }
        else
        {
            xinshoujc.SetActive(false);
        }
    }
    void xxg()
    {
       
        xinshoujc.SetActive(false);
    }

    void gbxs()
    {
        SDKA.OnShowAd(1);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
