// The five scenes in build order, built in code as Unity's scene files would build them: the
// objects that the scripts find by name, the values that the Inspector would set, and each button
// wired to the script method that the scene calls.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each build function here is called from Engine.LoadScene after the previous scene's root objects
/// that were not kept have been destroyed, so what it makes is the whole new scene apart from kept
/// objects.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The order of these calls is the build index: Splash is 0, which Program.Start loads
        // first, and GamePlay is 4; Application.LoadLevel looks a name up in this same list.
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("LevelSelection", LevelSelection);
        Engine.AddScene("WeightMeasureScreen", WeightMeasureScreen);
        Engine.AddScene("GamePlay", GamePlay);
    }

    static void Splash()
    {
        Make("SplashController").AddComponent<SplashContoller>();
        Make("AdsController").AddComponent<AdsController>();
        GameObject music = Make("BackgroundMusic");
        // The left AddComponent is evaluated first, so DontDestroySound wakes, with Awake and
        // OnEnable, before mainMenuMusic is set; only its Start, on the next frame, sees the
        // AudioSource.
        music.AddComponent<DontDestroySound>().mainMenuMusic = music.AddComponent<AudioSource>();
    }

    static void MainMenu()
    {
        SoundEffects();
        Make("Exit").AddComponent<Exit>();
        // Bg stays at (0, 0), where Make put it, until a script enables this tween, which then
        // slides it down 800.
        TweenPosition background = Tween(Make("Bg"), new Vector2(0, 0), new Vector2(0, -800));
        background.gameObject.AddComponent<Image>();
        Make("logo", null, true, 0, 166).AddComponent<Image>();
        GameObject character = Make("Character");
        character.AddComponent<Image>();
        // Eyes is a child of Character with its picture off, so show reports it as image off until
        // a script turns it on.
        Make("Eyes", character).AddComponent<Image>().enabled = false;
        // As with the music above, Awake runs inside AddComponent on this active object before
        // character and loadingGO are assigned; Start sees them.
        MainMenuScript menu = Make("MainMenu").AddComponent<MainMenuScript>();
        menu.character = character;
        menu.loadingGO = Make("Loading", null, false);
        MakeButton("PlayButton", menu.playButtonClick);
        // With no parent, x and y place these two buttons 392 either side of the centre and 260
        // down.
        MakeButton("MoreAppsButton", menu.MoreApps, null, -392, -260);
        MakeButton("RateAppButton", menu.RateApp, null, 392, -260);
        MakeButton("PrivacyButton", menu.PrivacyClicked);
        MakeButton("MusicButton", menu.musicButton);
        MakeButton("SoundButton", menu.SoundButton);
        // What the menu's animations call: ClickEnable once the intro is over, ToggleEyes to blink.
        menu.Invoke("ClickEnable", 1f);
        menu.InvokeRepeating("ToggleEyes", 2f, 2f);
    }

    static void LevelSelection()
    {
        SoundEffects();
        Make("Exit").AddComponent<Exit>();
        SelectionScipt selection = Make("LevelSelection").AddComponent<SelectionScipt>();
        selection.loadingGO = Make("Loading", null, false);
        buttonEnable lockedPatient = Make("ButtonEnable").AddComponent<buttonEnable>();
        MakeButton("BackButton", selection.backButton);
        // Each lambda passes its patient number, 1 or 2, to LevelSelect; the returned Button is
        // kept on buttonEnable.
        lockedPatient.char1Select = MakeButton("Char1Button", () => selection.LevelSelect(1));
        GameObject bed = Make("CharBed");
        lockedPatient.charBed = bed.AddComponent<Image>();
        // Char2Button is a child of CharBed, so deactivating CharBed also hides it from
        // GameObject.Find and so from the host's tap.
        lockedPatient.char2Select = MakeButton("Char2Button", () => selection.LevelSelect(2), bed);
        lockedPatient.adBtn = MakeButton("AdButton", lockedPatient.RewardButtonClicked);
        // adBtnGO is the object that holds adBtn, not a separate one.
        lockedPatient.adBtnGO = lockedPatient.adBtn.gameObject;
        MakeButton("MusicButton", selection.musicButton);
        MakeButton("SoundButton", selection.SoundButton);
    }

    static void WeightMeasureScreen()
    {
        SoundEffectPlay sounds = SoundEffects();
        weightScene weight = Make("WeightMachine").AddComponent<weightScene>();
        // Both babies start inactive, so the components added below do not wake until a script
        // activates a baby.
        weight.character = new[] { Make("Baby1", null, false), Make("Baby2", null, false) };
        foreach (GameObject baby in weight.character)
        {
            Tween(baby, new Vector2(0, 0), new Vector2(0, -20)).gameObject.AddComponent<Image>();
        }
        weight.weightMachineTop = Tween(Make("weightMachineTop"), new Vector2(0, 0), new Vector2(0, -20)).gameObject;
        weight.weightText = Make("WeightText");
        weight.weightText.AddComponent<Text>().enabled = false;
        weight.weightBtn = MakeButton("WeightButton", weight.weightButton).gameObject;
        SettingsButton settings = SettingsMenu(sounds);
        weight.nextScreen = MakeButton("NextWeightScreen", () => settings.HomeButtonClick("GamePlay")).gameObject;
        // With its Image off, the host's tap reports this button as not responding until a script
        // turns the picture on.
        weight.nextScreen.GetComponent<Image>().enabled = false;
        // The button stays at (0, 0) until this tween is enabled; then it moves from y -600 up to
        // -250.
        Tween(weight.nextScreen, new Vector2(0, -600), new Vector2(0, -250));
        TweenRotation turn = weight.nextScreen.AddComponent<TweenRotation>();
        // from stays at zero, so the rotation, once enabled, turns a full 360 degrees about z.
        turn.to = new Vector3(0, 0, 360);
        turn.enabled = false;
    }

    static void GamePlay()
    {
        SoundEffectPlay sounds = SoundEffects();
        CharacterAnimInGameplay game = Make("GameManagerObject").AddComponent<CharacterAnimInGameplay>();
        game.char1 = CheckUpBaby("Baby1");
        game.char2 = CheckUpBaby("Baby2");
        // The array holds the same two objects as char1 and char2.
        game.character = new[] { game.char1, game.char2 };
        GameObject holder = Make("ToolHolder");
        holder.AddComponent<TouchToolsElmevo>();
        // The tool is a child of ToolHolder at (300, -300); its tag and its Collider2D are what
        // the host's drag hands to a target's OnTriggerEnter2D.
        GameObject tool = Make("TemperatureTool", holder, true, 300, -300);
        tool.tag = "temperatureTool";
        tool.AddComponent<Image>();
        tool.AddComponent<Collider2D>();
        Tween(tool, new Vector2(-1, -4), new Vector2(600, -4));
        GameObject stethoscope = Make("Stethoscope", null, false);
        stethoscope.AddComponent<Image>();
        // Index 0, the active holder, counts as the first tool, so NextToolToCome activates the
        // inactive Stethoscope next, and nothing after it.
        Make("ToolManager").AddComponent<Manager_Interact>().tools = new[] { holder, stethoscope };
        tempCollisionDetect thermometer = Make("TemperatureTarget").AddComponent<tempCollisionDetect>();
        // Made at x 600, the tween's start, so it slides in to x 256 only when the tween is
        // enabled.
        thermometer.thermometerBack = Tween(Make("ThermometerBack", null, true, 600), new Vector2(600, 0), new Vector2(256, 0)).gameObject;
        // The bar is a child of ThermometerBack; its scale tween, off until enabled, grows y from
        // 0 to 0.7 with x kept at 1.
        TweenScale reading = Make("ThermometerBar", thermometer.thermometerBack).AddComponent<TweenScale>();
        reading.from = new Vector2(1, 0);
        reading.to = new Vector2(1, 0.7f);
        reading.enabled = false;
        thermometer.thermometerBar = reading.gameObject;
        thermometer.temperatureTool = tool;
        thermometer.hint = Make("Hint");
        thermometer.tick1 = Make("Tick1", null, false);
        // Neither object has components; they exist to be found by name.
        Make("TemperatureGlow", Make("TemperatureBtn"));
        Make("StarParticles").AddComponent<ParticleSystem>();
        SettingsMenu(sounds);
    }

    static GameObject CheckUpBaby(string name)
    {
        // Made inactive, so BabyCharacterExpression's Awake waits until the baby is activated;
        // both faces are inactive children.
        GameObject baby = Make(name, null, false);
        baby.AddComponent<Image>();
        BabyCharacterExpression expression = baby.AddComponent<BabyCharacterExpression>();
        expression.happyFace = Make("HappyFace", baby, false);
        expression.sadFace = Make("SadFace", baby, false);
        return baby;
    }

    static SettingsButton SettingsMenu(SoundEffectPlay sounds)
    {
        SettingsButton settings = Make("Settings").AddComponent<SettingsButton>();
        settings.MSState = sounds;
        settings.musicOnLocation = "Buttons/sound_on";
        settings.musicOffLocation = "Buttons/sound_off";
        settings.home_offset = -150;
        settings.music_offset = -150;
        settings.rate_offset = -300;
        settings.setting = MakeButton("SettingButton", settings.SettingButtonClick, null, 450, 250).gameObject;
        // Home, music and rate buttons are children of SettingButton at local (0, 0), so they
        // share its place and its active state.
        settings.home = MakeButton("HomeButton", () => settings.HomeButtonClick("MainMenu"), settings.setting).gameObject;
        // The lambda reads settings.music at click time, after the assignment on this line has
        // completed.
        settings.music = MakeButton("MusicButton", () => settings.musicButton((RectTransform)settings.music.transform), settings.setting).gameObject;
        settings.rate = MakeButton("RateButton", settings.RateButtonClick, settings.setting).gameObject;
        return settings;
    }

    static SoundEffectPlay SoundEffects()
    {
        // The AudioSource goes on before SoundEffectPlay, so it is already there when
        // SoundEffectPlay wakes.
        GameObject gameObject = Make("SoundEffects");
        gameObject.AddComponent<AudioSource>();
        SoundEffectPlay sounds = gameObject.AddComponent<SoundEffectPlay>();
        // Clips are made in memory with only a name, which is what the engine prints when one is
        // played.
        sounds.buttonSound = new AudioClip { name = "click" };
        sounds.heartBeat = new AudioClip { name = "heartbeat" };
        sounds.cotton = new AudioClip { name = "cotton" };
        sounds.injection = new AudioClip { name = "injection" };
        sounds.pressSound = new AudioClip { name = "press" };
        sounds.medicine = new AudioClip { name = "medicine" };
        sounds.Toys = new AudioClip { name = "toys" };
        return sounds;
    }

    /// <summary>
    /// Objects made without a parent are roots, which the next scene load destroys unless kept; x
    /// and y set localPosition, which anchoredPosition reads back.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        gameObject.transform.localPosition = new Vector3(x, y, 0);
        // SetActive comes before any AddComponent, so components later added to an inactive object
        // wait to wake until it and its parents are active.
        gameObject.SetActive(active);
        return gameObject;
    }

    static Button MakeButton(string name, System.Action click, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject gameObject = Make(name, parent, true, x, y);
        // The Image goes on with the Button because the host's tap also requires an enabled Image.
        gameObject.AddComponent<Image>();
        Button button = gameObject.AddComponent<Button>();
        button.onClick.AddListener(click);
        return button;
    }

    // A tween that the scene holds, off until a script turns it on.
    static TweenPosition Tween(GameObject target, Vector3 from, Vector3 to)
    {
        // On an active object OnEnable runs inside AddComponent; turning the tween off right after
        // leaves the object where Make placed it.
        TweenPosition tween = target.AddComponent<TweenPosition>();
        tween.from = from;
        tween.to = to;
        tween.enabled = false;
        return tween;
    }
}
