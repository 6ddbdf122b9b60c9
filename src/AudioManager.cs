using UnityEngine;

public class AudioManager : MonoBehaviour
{
    public static AudioManager Instance;
    public AudioClip click;

    private void Awake()
    {
        Instance = this;
    }

    public void PlayClick()
    {
        GetComponent<AudioSource>().PlayOneShot(click);
    }
}
