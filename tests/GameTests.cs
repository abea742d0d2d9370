/*
 * Plays the game end to end through a text host. Before each test the engine is reset, console
 * output is redirected into a shared writer, and the program is started. Each test then feeds
 * commands such as "wait", "tap" and "drag", and checks either the printed lines or the state of
 * named objects. The helpers chain these commands with fixed waits to reach deeper screens, so
 * each helper relies on the timings of the one before it. PlayerPrefs values set before playing
 * control music, sound and the patient unlock, and tests run one at a time.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the host from the splash, with the commands a player types.
public class GameTests
{
    /// <summary>
    /// Collects everything the game prints during one test. Play slices it by position to return
    /// only the newest text.
    /// </summary>
    private readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this runs first every time. Output is
    /// redirected before Start so that the splash screen's own prints are captured.
    /// </summary>
    public GameTests()
    {
        Engine.Reset();
        Console.SetOut(output);
        Program.Start();
    }

    // Runs the commands and returns what they printed.
    private string Play(params string[] commands)
    {
        // Only text printed by these commands is returned. For example, if 120 characters were
        // already written, the result is everything from index 120 on.
        int start = output.GetStringBuilder().Length;
        // Each string goes to Program.Command, in the order given.
        Array.ForEach(commands, Program.Command);
        return output.ToString().Substring(start);
    }

    private static T Get<T>(string name)
    {
        return Engine.FindAny(name).GetComponent<T>();
    }

    private static bool Active(string name)
    {
        return Engine.FindAny(name).activeInHierarchy;
    }

    private void ToPatientChoice()
    {
        // The first 5 seconds cover the splash and the main menu intro, since a Play tap at 4
        // seconds is ignored. The extra 6.1 seconds cover the slide and loading into the patient
        // choice.
        Play("wait 5", "tap PlayButton", "wait 6.1");
    }

    private void ToWeightMachine(int patient)
    {
        ToPatientChoice();
        // Patient 2 only responds once unlocked, for example by setting LockBtnEnable to 1 before
        // calling this.
        Play("wait 1", "tap Char" + patient + "Button", "wait 3.6");
    }

    private void ToCheckUp()
    {
        ToWeightMachine(1);
        // The 2.5 seconds let the weight counter finish, so NextWeightScreen is shown and tapping
        // it opens GamePlay.
        Play("tap WeightButton", "wait 2.5", "tap NextWeightScreen", "wait 0.1");
    }

    [Fact]
    public void SplashOpensMainMenuAfter3_5Seconds()
    {
        // The splash ends at 3.5 seconds: nothing happens at 3.4, and the main menu loads 0.1
        // seconds later.
        Assert.DoesNotContain("scene: MainMenu", Play("wait 3.4"));
        Assert.Contains("scene: MainMenu", Play("wait 0.1"));
    }

    [Fact]
    public void MainMenuPlaysMusicShowsItsAdAndBlinks()
    {
        string printed = Play("wait 4");
        Assert.Contains("BackgroundMusic plays", printed);
        Assert.Contains("ad: interstitial 0", printed);
        // Blinking swaps the images: Eyes starts hidden, and 2 seconds later Eyes is shown and
        // Character is hidden.
        Assert.False(Get<Image>("Eyes").enabled);
        Play("wait 2");
        Assert.True(Get<Image>("Eyes").enabled);
        Assert.False(Get<Image>("Character").enabled);
    }

    [Fact]
    public void MainMenu_KeepsMusicOffWhenItWasTurnedOff()
    {
        // A stored 1 means music is off, as the switch test confirms: pausing stores 1 and playing
        // stores 0.
        PlayerPrefs.SetInt("Music", 1);
        Assert.DoesNotContain("BackgroundMusic plays", Play("wait 4"));
    }

    [Fact]
    public void PlaySlidesTheMenuAwayThenLoadsThePatientChoice()
    {
        Play("wait 5", "tap PlayButton", "wait 0.6");
        // 0.6 seconds after the tap, the logo has slid from its resting height of 166 up to 550.
        Assert.Equal(550, Engine.FindAny("logo").transform.localPosition.y);
        Play("wait 2");
        Assert.True(Active("Loading"));
        Assert.Contains("ad: interstitial 1", Play("wait 1"));
        Assert.Contains("scene: LevelSelection", Play("wait 2.6"));
    }

    [Fact]
    public void Play_BeforeTheIntroIsOver_DoesNothing()
    {
        Play("wait 4", "tap PlayButton", "wait 8");
        Assert.Equal(166, Engine.FindAny("logo").transform.localPosition.y);
        // GameObject.Find returns null here because no patient button exists, so the scene never
        // changed.
        Assert.Null(GameObject.Find("Char1Button"));
    }

    [Fact]
    public void MusicAndSoundSwitchesAreKeptAndObeyed()
    {
        Play("wait 5");
        Assert.Contains("BackgroundMusic paused", Play("tap MusicButton"));
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.Contains("BackgroundMusic plays", Play("tap MusicButton"));
        Assert.Equal(0, PlayerPrefs.GetInt("Music"));
        // Short waits around the tap let any click sound print before the Sound value is checked.
        Play("wait 0.1", "tap SoundButton", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
        // With Sound stored as 1, a button tap prints no "sound:" line.
        Assert.DoesNotContain("sound:", Play("tap MusicButton", "wait 0.1"));
        // The music and sound switches also work after moving on to the patient choice screen.
        Play("tap PlayButton", "wait 6.1");
        Assert.Contains("BackgroundMusic plays", Play("tap MusicButton"));
        Play("tap SoundButton");
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void MoreAppsRateAndPrivacyOpenTheirAddresses()
    {
        string printed = Play("wait 5", "tap MoreAppsButton", "tap RateAppButton", "tap PrivacyButton");
        Assert.Contains("url: " + MyConstants.MORE_APPS_URL, printed);
        Assert.Contains("url: " + MyConstants.RATEAPP_URL, printed);
        Assert.Contains("url: " + MyConstants.PRIVACYAPP_URL, printed);
    }

    [Fact]
    public void PatientChoiceGoesBackOrOpensTheWeightMachine()
    {
        ToPatientChoice();
        Assert.Contains("scene: MainMenu", Play("tap BackButton", "wait 0.1"));
        // The extra 2 seconds let the main menu intro finish before Play is tapped again. The
        // interstitial number then advances to 2 on this path.
        Play("wait 2", "tap PlayButton", "wait 7.1", "tap Char1Button", "wait 0.1");
        Assert.True(Active("Loading"));
        Assert.Contains("ad: interstitial 2", Play("wait 1"));
        Assert.Contains("scene: WeightMeasureScreen", Play("wait 2.6"));
        Assert.True(Active("Baby1"));
        Assert.False(Active("Baby2"));
    }

    [Fact]
    public void Patient2UnlocksAfterTheRewardedVideoForGood()
    {
        ToPatientChoice();
        // Patient 2 starts locked, so tapping it prints "does not respond".
        Assert.Contains("does not respond", Play("wait 1", "tap Char2Button"));
        Assert.Contains("ad: rewarded video 6", Play("tap AdButton", "wait 1.6"));
        Assert.True(Get<Button>("Char2Button").interactable);
        Assert.False(Active("AdButton"));
        // Reloading scene 2 checks that the unlock persists after the scene is rebuilt.
        SceneManager.LoadScene(2);
        Play("wait 0.1");
        Assert.True(Get<Button>("Char2Button").interactable);
        Play("tap Char2Button", "wait 3.6");
        Assert.True(Active("Baby2"));
    }

    [Fact]
    public void Patient2_StaysLockedWithNoVideoWatched()
    {
        ToPatientChoice();
        // CheckReward is called directly with no video watched, so LockBtnEnable stays at 0 and
        // the button stays locked.
        Get<buttonEnable>("ButtonEnable").CheckReward();
        Assert.False(Get<Button>("Char2Button").interactable);
        Assert.Equal(0, PlayerPrefs.GetInt("LockBtnEnable"));
    }

    [Fact]
    public void WeightMachineCountsToTheWeightAndOpensTheCheckUp()
    {
        ToWeightMachine(1);
        Play("wait 1.5");
        Assert.StartsWith("3- Weight Machine Screen/1/", Get<Image>("Baby1").sprite.name);
        Play("tap WeightButton", "wait 2.5");
        // The counter stops at patient 1's weight of 20 and reveals the button to the check-up.
        Assert.Equal("20", Get<Text>("WeightText").text);
        Assert.True(Get<Image>("NextWeightScreen").enabled);
        Assert.Contains("scene: GamePlay", Play("tap NextWeightScreen", "wait 0.1"));
    }

    [Fact]
    public void WeightCounter_StopsAtThePatientsWeightAndIgnoresASecondPress()
    {
        PlayerPrefs.SetInt("LockBtnEnable", 1);
        ToWeightMachine(2);
        Play("tap WeightButton", "wait 5");
        // Patient 2 stops at 19 even after 5 seconds, and a second press leaves the value
        // unchanged.
        Assert.Equal("19", Get<Text>("WeightText").text);
        Assert.Contains("does not respond", Play("tap WeightButton", "wait 1"));
        Assert.Equal("19", Get<Text>("WeightText").text);
    }

    [Fact]
    public void BabySmilesEvery3SecondsButNotWhileTheTemperatureIsTaken()
    {
        ToCheckUp();
        // The happy face first shows at about 3 seconds. While the thermometer reading runs it
        // stays hidden, it returns 4.8 seconds after the drop, and it is hidden again 3.6 seconds
        // later.
        Play("wait 3.1");
        Assert.True(Active("HappyFace"));
        Play("wait 1", "drag TemperatureTool TemperatureTarget");
        Assert.False(Active("HappyFace"));
        Play("wait 2.4");
        Assert.False(Active("HappyFace"));
        Play("wait 2.4");
        Assert.True(Active("HappyFace"));
        Play("wait 3.6");
        Assert.False(Active("HappyFace"));
    }

    [Fact]
    public void ThermometerReadsThenTheNextToolComes()
    {
        ToCheckUp();
        Play("drag TemperatureTool TemperatureTarget");
        // As soon as the thermometer lands on its target, the tool holder may move and the hint
        // disappears.
        Assert.True(Get<TouchToolsElmevo>("ToolHolder").canMove);
        Assert.False(Active("Hint"));
        // Within 8 seconds the reading ends: stars play, the thermometer slides to x 600, its glow
        // turns off, the first tick shows and the stethoscope comes next.
        Assert.Contains("particles: StarParticles", Play("wait 8"));
        Assert.Equal(600, Engine.FindAny("ThermometerBack").transform.localPosition.x);
        Assert.False(Active("TemperatureGlow"));
        Assert.True(Active("Tick1"));
        Assert.True(Active("Stethoscope"));
    }

    [Fact]
    public void Thermometer_IgnoresAnUntaggedTool()
    {
        ToCheckUp();
        // A collider with no tag dropped on the target does not count, so the hint stays and no
        // tick appears.
        new GameObject("Toy").AddComponent<Collider2D>();
        Play("drag Toy TemperatureTarget", "wait 8");
        Assert.True(Active("Hint"));
        Assert.False(Active("Tick1"));
    }

    [Fact]
    public void SettingsMenuOpensSwitchesMusicRatesAndGoesHome()
    {
        ToWeightMachine(1);
        Play("tap SettingButton", "wait 1.1");
        // Opening the menu slides HomeButton to x -150 within 1.1 seconds; closing it brings the
        // button back to 0 within 0.6 seconds. Both checks allow two decimal places.
        Assert.Equal(-150, Engine.FindAny("HomeButton").transform.localPosition.x, 2);
        Assert.Contains("BackgroundMusic paused", Play("tap MusicButton"));
        // Pausing the music also swaps the button sprite to its off image.
        Assert.Equal("Buttons/sound_off", Get<Image>("MusicButton").sprite.name);
        Assert.Contains("url: " + MyConstants.RATEAPP_URL, Play("tap RateButton"));
        Play("tap SettingButton", "wait 0.6");
        Assert.Equal(0, Engine.FindAny("HomeButton").transform.localPosition.x, 2);
        Assert.Contains("scene: MainMenu", Play("tap HomeButton", "wait 0.1"));
    }

    [Fact]
    public void AdPlacementsReachTheMediationWithTheirNumbers()
    {
        // These calls need no play-through, and each one prints its own interstitial number. Trim
        // drops the trailing newline, and [^4..] keeps the last four lines: 3, 4, 5 and 7, in call
        // order.
        AdsController._AdsController.ON_PAUSE();
        AdsController._AdsController.ON_SUCCESS();
        AdsController._AdsController.ON_FAIL();
        AdsController._AdsController.ON_EXIT();
        Assert.Equal("ad: interstitial 3|ad: interstitial 4|ad: interstitial 5|ad: interstitial 7",
            string.Join("|", output.ToString().Trim().Split(Environment.NewLine)[^4..]));
    }

    [Fact]
    public void MyUtilsKeepsAndReadsBackSettings()
    {
        // Each value is read back through the matching getter, and a bool can be switched back to
        // false.
        MyUtils.SetInt("Level", 3);
        MyUtils.SetString("Name", "Ann");
        MyUtils.SetBool("NoAds", true);
        Assert.Equal(3, MyUtils.GetInt("Level"));
        Assert.Equal("Ann", MyUtils.GetString("Name"));
        Assert.True(MyUtils.GetBool("NoAds"));
        MyUtils.SetBool("NoAds", false);
        Assert.False(MyUtils.GetBool("NoAds"));
    }

    [Fact]
    public void MyUtils_GetBoolReadsOnlyAStored1AsTrue()
    {
        // Only a stored 1 reads as true, so both 2 and a missing key give false.
        MyUtils.SetInt("Rated", 2);
        Assert.False(MyUtils.GetBool("Rated"));
        Assert.False(MyUtils.GetBool("Missing"));
    }

    [Fact]
    public void SoundEffects_PlayTheClipOfEachKnownNumberOnlyWithSoundOn()
    {
        Play("wait 4");
        SoundEffectPlay sounds = Get<SoundEffectPlay>("SoundEffects");
        string printed = "";
        foreach (int number in new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 })
        {
            // Waiting 0.02 seconds after each call keeps every clip's printed name apart. Numbers
            // 3 and 8 print nothing.
            sounds.audioClipSound(number, 0f);
            printed += number + "=" + Play("wait 0.02").Replace("sound: ", "").Trim() + " ";
        }
        Assert.Equal("0=click 1=heartbeat 2=cotton 3= 4=injection 5=press 6=medicine 7=toys 8= ", printed);
        // Storing 1 for Sound turns sound off, so the same click prints nothing.
        PlayerPrefs.SetInt("Sound", 1);
        sounds.audioClipSound(0, 0f);
        Assert.Equal("", Play("wait 0.1"));
    }
}
