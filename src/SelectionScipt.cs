/*
 * Runs the character selection screen: music and sound toggles share the main menu's 0-on, 1-off
 * keys, Back returns to MainMenu, and picking a character stores its number and loads the weighing
 * scene behind a loading panel with an interstitial.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SelectionScipt : MonoBehaviour {

    public GameObject loadingGO;
	SoundEffectPlay MSState;
    Exit exit;
	void Start () {
        Debug.Log("Level Selection Loaded Done");
		exit = FindObjectOfType<Exit>();
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void musicButton()
	{
		MSState.audioClipSound(0,0f);
		if(PlayerPrefs.GetInt("Music")==0)
		{
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
		    PlayerPrefs.SetInt("Music", 1);
		}
		else
		{
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
		    PlayerPrefs.SetInt("Music", 0);
		}	
	}
    public void SoundButton()
	{
        if (PlayerPrefs.GetInt("Sound") == 0)
        {
		    PlayerPrefs.SetInt("Sound", 1);
		}
		else
		{
		    PlayerPrefs.SetInt("Sound", 0);
		}
	}

	public void backButton()
	{
		exit.StopIEnum();
        MSState.audioClipSound(0, 0f);
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// CharacterNo is 1-based; CharacterVisible and CharacterAnimInGameplay subtract 1 to index
	/// their arrays, so 0 would index -1 there.
	/// </summary>
	public void LevelSelect(int CharacterNo)
	{
		exit.StopIEnum();
        MSState.audioClipSound(0, 0f);

        StaticVariables.CharacterSelect = CharacterNo;
		StartCoroutine(LevelLoad());
	}
    IEnumerator LevelLoad ()
    {
        loadingGO.SetActive(true);

        // One second of loading panel, then the interstitial, then 2.5 s before
        // WeightMeasureScreen loads.
        yield return new WaitForSeconds(1);
        AdsController._AdsController.LOADING_2();
        yield return new WaitForSeconds(2.5f);

        Application.LoadLevel("WeightMeasureScreen");
    }
}
