/*
 * Keeps the menu music object alive across scene loads.
 */
using UnityEngine;

public class DontDestroySound : Singleton<DontDestroySound>
{
    public AudioSource mainMenuMusic;

	protected DontDestroySound () {} 

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

	void Start () {
       
	}

    public void PlayMainMenu()
    {
        // Checks isPlaying so returning to the menu does not restart the track.
        if (!mainMenuMusic.isPlaying)
        {
            mainMenuMusic.Play();
        }
    }
	
}
