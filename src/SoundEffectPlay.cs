/*
 * Plays effect clips by number after an optional delay, only while the saved Sound value is 0,
 * which a missing key also reads as.
 */
using UnityEngine;

public class SoundEffectPlay : MonoBehaviour {

	public AudioClip buttonSound;
	public AudioClip heartBeat;
	public AudioClip cotton;
    public AudioClip injection;
	public AudioClip pressSound;
    public AudioClip medicine;
    public AudioClip Toys;
    /// <summary>
    /// One shared slot: a second audioClipSound call before a pending play fires overwrites it, so
    /// both plays use the later number.
    /// </summary>
    int number;
	
	void Start () {
        
	}
    public void audioClipSound(int no, float delay)
    {
        number = no;
        Invoke("audioplaysound", delay);
    }
	public void audioplaysound()
	{
        if (PlayerPrefs.GetInt("Sound") == 0)
		{
            // 0 button, 1 heartbeat, 2 cotton, 4 injection, 5 press, 6 medicine, 7 toys; a number
            // with no branch plays nothing.
            if (number == 0)
            {
                // PlayOneShot lets clips overlap and needs an AudioSource on this object.
                GetComponent<AudioSource>().PlayOneShot(buttonSound);
            }
            else if (number == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(heartBeat);
            }
            else if (number == 2)
            {
                GetComponent<AudioSource>().PlayOneShot(cotton);
            }
            else if (number == 4)
            {
                GetComponent<AudioSource>().PlayOneShot(injection);
            }
            else if (number == 5)
            {
                GetComponent<AudioSource>().PlayOneShot(pressSound);
            }
            else if (number == 6)
            {
                GetComponent<AudioSource>().PlayOneShot(medicine);
            }
            else if (number == 7)
            {
                GetComponent<AudioSource>().PlayOneShot(Toys);
            }
		}
		        
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
