/*
 * Runs the settings cluster: the settings button fans the home, music and rate buttons out and
 * folds them back, pulsing itself and locking for 0.5 s on each toggle of settingClick. Start
 * records the button's scale and syncs background music and its icon with the saved Music value,
 * where 0 means on. As a Singleton it is reachable through Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsButton : Singleton<SettingsButton> {

	public GameObject setting;
	public GameObject home;
	public GameObject music;
	public GameObject rate;
    /// <summary>
    /// Loaded from the Resources paths given in musicOnLocation and musicOffLocation.
    /// </summary>
    private Sprite musicOnSprite;
    private Sprite musicOffSprite;

    private Image musicBtnImage;
    public string musicOnLocation;
    public string musicOffLocation;
	public Vector3 setting_size;
	public float home_offset;
	public float music_offset;
	public float rate_offset;
	public SoundEffectPlay MSState;
	bool settingClick;
	void Start () {

        musicOnSprite = Resources.Load<Sprite>(musicOnLocation);
        musicOffSprite = Resources.Load<Sprite>(musicOffLocation);
        musicBtnImage = music.GetComponent<Image>();

        musicOnSprite = Resources.Load<Sprite>(musicOnLocation);
        musicOffSprite = Resources.Load<Sprite>(musicOffLocation);

		// Keeps the rest scale so the click pulse can grow by 0.1 and return to it; with scale 1
		// the pulse peaks at 1.1.
		setting_size = new Vector3(setting.transform.localScale.x, setting.transform.localScale.y, 1);

		if(PlayerPrefs.GetInt("Music") == 0)
		{
            // Plays only if not already playing, so entering the scene does not restart a track
            // that is already running.
            if (!GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().isPlaying)
            {
                GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            }
            musicBtnImage.sprite = Resources.Load<Sprite>(musicOnLocation);
		}
		else
		{
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            musicBtnImage.sprite = Resources.Load<Sprite>(musicOffLocation);
		}
	}
	
	public void SettingButtonClick()
	{
        MSState.audioClipSound(0, 0f);

        // settingClick false means folded, so this branch opens the cluster.
        if (!settingClick)
        {
            setting.GetComponent<Button>().interactable = false;
            settingClick = true;
            // The grow takes 0.2 s and the shrink starts at 0.21 s, so the two scale tweens run
            // back to back rather than overlapping.
            iTween.ScaleTo(setting, iTween.Hash("scale", new Vector3(setting_size.x + 0.1f, setting_size.y + 0.1f, 1), "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
            iTween.ScaleTo(setting, iTween.Hash("scale", setting_size, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "delay", 0.21f));
            // Home moves along x, and music and rate along y, by their inspector offsets with an
            // elastic 1 s ease.
            iTween.MoveTo(home, iTween.Hash("position", new Vector3(home_offset, 0, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(music, iTween.Hash("position", new Vector3(0, music_offset, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));
            iTween.MoveTo(rate, iTween.Hash("position", new Vector3(0, rate_offset, 0), "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeOutElastic));


            // Re-enabled after 0.5 s so a click cannot start the opposite animation mid-way, even
            // though the open move itself lasts 1 s.
            Invoke("EnableSettingsButton", 0.5f);
        }
        else
        {
            setting.GetComponent<Button>().interactable = false;
            settingClick = false;
            iTween.ScaleTo(setting, iTween.Hash("scale", new Vector3(setting_size.x + 0.1f, setting_size.y + 0.1f, 1), "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.easeOutBack));
            iTween.ScaleTo(setting, iTween.Hash("scale", setting_size, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear, "delay", 0.21f));
            // Closing returns all three buttons to their local origin in 0.5 s, matching the
            // re-enable delay.
            iTween.MoveTo(home, iTween.Hash("position", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInBack));
            iTween.MoveTo(music, iTween.Hash("position", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInBack));
            iTween.MoveTo(rate, iTween.Hash("position", new Vector3(0, 0, 0), "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInBack));

            Invoke("EnableSettingsButton", 0.5f);
        }
	}
	public void EnableSettingsButton()
	{
		setting.GetComponent<Button>().interactable = true;
	}

	public void musicButton(RectTransform image)
	{
        MSState.audioClipSound(0,0f);
		// Same 0-on, 1-off toggle as the menus, also swapping the passed image's icon.
		if(PlayerPrefs.GetInt("Music")==0)
		{
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Pause();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Buttons/sound_off");
		    PlayerPrefs.SetInt("Music", 1);
		}
		else
		{
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().Play();
            image.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Buttons/sound_on");
		    PlayerPrefs.SetInt("Music", 0);
		}
	}
	/// <summary>
	/// Loads the scene named by the button's event argument after queuing the click sound.
	/// </summary>
	public void HomeButtonClick(string scene)
	{
        MSState.audioClipSound(0, 0f);
		Application.LoadLevel(scene);
	}
    public void Mainmenu()
    {
        Application.LoadLevel("MainMenu");
    }
	public void RateButtonClick()
	{	
		MSState.audioClipSound(0,0f);
        Application.OpenURL(MyConstants.RATEAPP_URL);
	}
}
