using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public int _index;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only objects tagged Player show the hint; _index picks the text in UIManager.ShowTutorial.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            UIManager._instance.ShowTutorial(_index);
        }
    }

    /// <summary>
    /// Leaving the zone hides whichever hint is showing, with no check of _index.
    /// </summary>
    void OnTriggerExit2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            UIManager._instance.HideTutorial();
        }
    }
}
