/*
 * Drives the main menu: on load it starts menu music when enabled, fetches the click-sound player
 * and shows the main-menu interstitial. An accepted Play click tweens the logo and side buttons
 * away, then after 2.5 s shows a loading panel, requests an interstitial 1 s later and loads
 * LevelSelection 2.5 s after that, about 6 s in all. The toggles store 0 for on and 1 for off
 * under Music and Sound; a missing key reads as 0, so both start on.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour {

    public GameObject character;
    /// <summary>
    /// Play clicks are ignored while this is true; ClickEnable clears it and an accepted click sets
    /// it again so the sequence runs once.
    /// </summary>
    bool playClick;
    SoundEffectPlay MSState;
    
    public GameObject loadingGO;

    /// <summary>
    /// Exit.StopIEnum is called on it before leaving the scene.
    /// </summary>
    Exit exit;
	void Start () {

        exit = FindObjectOfType<Exit>();
        playClick = true;
		if(PlayerPrefs.GetInt("Music") == 0)
		{
            DontDestroySound.Instance.PlayMainMenu();
		}
		
		MSState = GameObject.Find("SoundEffects").GetComponent<SoundEffectPlay>();  
        callAds();
	}
	void ClickEnable()
	{
		playClick = false;
	}	
	void ToggleEyes()
	{
		// Swaps which of the root image and its first child's image is visible, so repeated calls
		// alternate the two frames.
		if(character.GetComponent<Image>().enabled)
		{
			character.GetComponent<Image>().enabled = false;
			character.transform.GetChild(0).GetComponent<Image>().enabled = true;
		}
		else
		{
			character.GetComponent<Image>().enabled = true;
			character.transform.GetChild(0).GetComponent<Image>().enabled = false;
		}

	}
	public void playButtonClick()
	{
		MSState.audioClipSound(0,0f);
		if(!playClick)
		{
			GameObject.Find("PlayButton").GetComponent<Image>().enabled = false;
			// The logo moves from y 166 to 550 over 0.5 s while the side buttons slide out
			// horizontally over 0.3 s.
			GameObject.Find("logo").AddComponent<TweenPosition>();
			GameObject.Find("logo").GetComponent<TweenPosition>().from = new Vector2(0,166);
			GameObject.Find("logo").GetComponent<TweenPosition>().to = new Vector2(0,550);
			GameObject.Find("logo").GetComponent<TweenPosition>().duration = 0.5f;			
			GameObject.Find("logo").GetComponent<TweenPosition>().enabled = true;

		    GameObject.Find("MoreAppsButton").AddComponent<TweenPosition>();
		    GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().from = new Vector2(-392,-260);
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().to = new Vector2(-750,-260);
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().duration = 0.3f;
			GameObject.Find("MoreAppsButton").GetComponent<TweenPosition>().enabled = true;

			GameObject.Find("RateAppButton").AddComponent<TweenPosition>();
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().from = new Vector2(392,-260);
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().to = new Vector2(750,-260);
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().duration = 0.3f;
			GameObject.Find("RateAppButton").GetComponent<TweenPosition>().enabled = true;

		    GameObject.Find("Bg").GetComponent<TweenPosition>().method = UITweener.Method.BounceIn;
			GameObject.Find("Bg").GetComponent<TweenPosition>().enabled = true;

			Invoke("LoadLevelSelection",2.5f);
			playClick = true;
		}
	}
	/// <summary>
	/// Removes the first TweenPosition from the given object, such as one added by playButtonClick.
	/// </summary>
	public void DestoryTween(GameObject GameObj)
	{
		Destroy(GameObj.GetComponent<TweenPosition>());
	}
	public void LoadLevelSelection()
	{
		exit.StopIEnum();
        MSState.audioClipSound(0, 0f);
        StartCoroutine(LoadLevel());
	}
    IEnumerator LoadLevel()
    {
        loadingGO.SetActive(true);

        // The interstitial is requested one second into the loading panel and the scene loads 2.5
        // s after that.
        yield return new WaitForSeconds(1f);
        AdsController._AdsController.LOADING_1();
        yield return new WaitForSeconds(2.5f);

        Application.LoadLevel("LevelSelection");
    }
	public void musicButton()
	{
		MSState.audioClipSound(0,0f);
		// Pausing rather than stopping lets the track resume where it left off.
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
		MSState.audioClipSound(0,0f);
		if(PlayerPrefs.GetInt("Sound") == 0)
		{
		    PlayerPrefs.SetInt("Sound", 1);
		}
		else
		{
		    PlayerPrefs.SetInt("Sound", 0);
		}	
	}
	public void MoreApps()
	{		
		MSState.audioClipSound(0,0f);
        Application.OpenURL(MyConstants.MORE_APPS_URL);
	}
	public void RateApp()
	{	
		MSState.audioClipSound(0,0f);
        Application.OpenURL(MyConstants.RATEAPP_URL);
	}
	void callAds()
	{
		AdsController._AdsController.MAIN_MENU();
	}
	public void PrivacyClicked()
	{
        Application.OpenURL(MyConstants.PRIVACYAPP_URL);
	}
}
