using UnityEngine;

public class Audio : MonoBehaviour
{
    /// <summary>
    /// Static so it keeps its value across scene loads: only the first Audio object plays and is
    /// kept.
    /// </summary>
    private static bool AudioBegin = false;
    public AudioSource audio;
    // Start is called before the first frame update
    void Start()
    {

    }

    void Awake()
    {
        if (!AudioBegin)
        {
            audio.Play();
            DontDestroyOnLoad(gameObject);
            AudioBegin = true;
        }
    }
   

}
