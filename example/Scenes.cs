// The scenes in build order, with the objects the game's scripts look up, reference or need, in
// their starting states. Engine scenes are not here; these build only what the scripts use.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	public static void Register()
	{
		Add("Splash", Splash);
		Add("MainMenu", MainMenu);
		Add("LevelSelection", LevelSelection);
		Add("WeightMeasureScreen", WeightMeasureScreen);
		Add("GamePlay", GamePlay);
		Add("GamePlay2", GamePlay2);
		Add("GamePlay3", GamePlay3);
	}

	static void Add(string name, System.Action build)
	{
		Engine.scenes.Add(new System.Collections.Generic.KeyValuePair<string, System.Action>(name, build));
	}

	static void Splash()
	{
		Go("SplashContoller").AddComponent<SplashContoller>();
		Go("AdsController").AddComponent<AdsController>();
		GameObject[] letters = new GameObject[4];
		for (int i = 0; i < letters.Length; i++) letters[i] = Go("Letter" + (i + 1), new Vector3(-90 + 60 * i, 0));
		Go("LettersAnimation").AddComponent<LettersAnimation>().letters = letters;
		LightsScript lights = Go("LightsScript").AddComponent<LightsScript>();
		lights.sideLight = Img("sideLight");
		lights.midLight = Img("midLight");
	}

	static void MainMenu()
	{
		SoundEffects();
		GameObject music = Go("BackgroundMusic");
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<DontDestroySound>();
		Go("Exit").AddComponent<Exit>();
		Go("GooglePlayCenterWrapper").AddComponent<GooglePlayCenterWrapper>();
		LocalNotification notification = Go("LocalNotification").AddComponent<LocalNotification>();
		notification.EnableLocalNotification = true;
		notification.NotificationText = "Your babies are waiting for their check-up!";
		notification.HoursDelay = 24;
		MainMenuScript menu = Go("MainMenu").AddComponent<MainMenuScript>();
		menu.character = Img("MenuCharacter");
		Img("MenuCharacterEyes", false).transform.SetParent(menu.character.transform);
		menu.loadingGO = Go("Loading", Vector3.zero, false);
		Img("eyesClose1", false);
		Img("eyesClose2", false);
		Move(Img("PlayButton"), new Vector3(0, -700), new Vector3(0, -100), false);
		Move(Go("MoreApp"), new Vector3(-700, -260), new Vector3(-392, -260), false);
		Move(Go("RateApp"), new Vector3(700, -260), new Vector3(392, -260), false);
		Move(Go("Bg"), Vector3.zero, new Vector3(0, -1400), false);
		Go("logo", new Vector3(0, 166));
		Go("MoreAppsButton", new Vector3(-392, -260));
		Go("RateAppButton", new Vector3(392, -260));
		GameObject language = Go("Language");
		language.AddComponent<UIPopupList>().items.Add("English");
		language.AddComponent<LanguageSelection>();
		Go("Example").AddComponent<exampleScript>();
	}

	static void LevelSelection()
	{
		SoundEffects();
		Go("Exit").AddComponent<Exit>();
		Go("Selection").AddComponent<SelectionScipt>().loadingGO = Go("Loading", Vector3.zero, false);
		for (int i = 1; i <= 4; i++) Img("Character" + i);
	}

	static void WeightMeasureScreen()
	{
		GameplaySet();
		GameObject manager = Go("GameManager");
		manager.AddComponent<CharacterVisible>().character = Babies(true);
		manager.AddComponent<TouchTools>();
		Move(Go("weightMachineTop"), new Vector3(0, 300), new Vector3(0, 120), false);
		Go("WeightText").AddComponent<Text>().enabled = false;
		Go("WeightButton").AddComponent<Button>();
		GameObject next = Img("NextWeightScreen", false);
		Move(next, new Vector3(700, -400), new Vector3(300, -400), false);
		Turn(next, new Vector3(0, 0, 0), new Vector3(0, 0, 360), false);
	}

	static void GamePlay()
	{
		GameplaySet();
		GameObject manager = Go("GameManagerObject");
		manager.AddComponent<CharacterAnimInGameplay>().character = Babies(false);
		manager.AddComponent<TouchTools>();
		TreatmentSet(4, "NextGamePlay1");
		Img("TemperatureBtn");
		GameObject card = Tool("ThermometerCard");
		Move(card, new Vector3(87, 447), new Vector3(700, 447), false);
		Go("TemperatueColl").AddComponent<collisionDetect>();
		Move(Go("thermometerBack"), new Vector3(600, -100), new Vector3(256, -100), false);
		Scale(Go("thermometerBar"), new Vector3(1, 0), new Vector3(1, 0.7f), false);
		Img("SthethoscopeBtn").tag = "NotMove";
		Move(Tool("SthethCable"), new Vector3(225, -48), new Vector3(700, -48), false);
		Go("SthethColl").AddComponent<collisionDetect>();
		GameObject machine = Go("SthethoscopeMachine");
		Move(machine, new Vector3(600, -279), new Vector3(0, -279), false);
		Img("StethoscopeScreen").transform.SetParent(machine.transform);
		Img("StethoscopeHeart").transform.SetParent(machine.transform);
		Img("SyrupBtn").tag = "NotMove";
		GameObject syrup = Img("Syrup", false);
		syrup.transform.SetParent(Tool("Spoon").transform);
		Scale(syrup, new Vector3(1, 1, 1), new Vector3(0, 0, 1), false);
		Go("MouthColl").AddComponent<collisionDetect>();
		Img("pacifierBtn").tag = "NotMove";
		Tool("Pacifier");
		Img("xrsayBtn");
		Img("XrayMove", false);
	}

	static void GamePlay2()
	{
		GameplaySet();
		Go("GameManagerObject").AddComponent<TouchTools>();
		TreatmentSet(3, "NextGamePlay2");
		Move(Img("HandBtn"), new Vector3(-200, -700), new Vector3(-200, -430), true);
		Scale(Tool("Hand"), new Vector3(1, 1, 1), new Vector3(0.8f, 0.8f, 1), false);
		Go("collider1").AddComponent<collisionDetect>();
		Img("Character");
		Img("RedMarkLeft", false);
		Move(Img("CottonBtn"), new Vector3(0, -700), new Vector3(0, -430), true).gameObject.tag = "NotMove";
		Tool("Cotton");
		Img("yellowMedicine", false);
		Move(Img("InjectionBtn"), new Vector3(200, -700), new Vector3(200, -430), true).gameObject.tag = "NotMove";
		GameObject injection = Tool("InjectionObj");
		Img("Needle", false).transform.SetParent(injection.transform);
		Img("Medicine", false).transform.SetParent(injection.transform);
		GameObject handle = Img("handle", false);
		handle.transform.SetParent(injection.transform);
		handle.transform.localPosition = new Vector3(-3, -184);
		GameObject point = Go("injectionPointColl");
		point.AddComponent<collisionDetect>();
		point.AddComponent<BoxCollider2D>();
		Move(Go("timeBar"), new Vector3(0, 700), new Vector3(0, 500), false);
		Go("greenBar");
		Img("RetryInjectionButton", false);
		Img("WellDontText", false);
	}

	static void GamePlay3()
	{
		GameplaySet();
		GameObject sprinkle = Go("Sprinkle", Vector3.zero, false);
		Go("GameManagerObject").AddComponent<TouchTools>().paticleSprinkle = sprinkle;
		for (int i = 1; i <= 3; i++) Turn(Img("Toy" + i), new Vector3(0, 0, -15), new Vector3(0, 0, 15), false).duration = 0.2f;
		Go("greenbar").AddComponent<Image>().fillAmount = 0;
		Move(Go("timeBar"), new Vector3(0, 700), new Vector3(0, 500), false);
		for (int i = 1; i <= 4; i++) Scale(Img("popup" + i, false), Vector3.zero, new Vector3(1, 1, 1), false);
		Img("Tick", false);
		Img("HomeButton2", false);
		GameObject bowl = Img("BowlSpoon");
		bowl.transform.localPosition = new Vector3(67, -401);
		Tool("Spoon").transform.SetParent(bowl.transform);
		GameObject cerelac = Img("BowlSpoonCerelac", false);
		cerelac.transform.SetParent(bowl.transform);
		cerelac.transform.localScale = new Vector3(0.49f, 0.49f, 1);
		Go("ColliderChar").AddComponent<collisionDetect>().paticleSprinkle = sprinkle;
	}

	/// <summary>What each gameplay scene holds: sound, music, the exit watch, the settings menu and the timer.</summary>
	static void GameplaySet()
	{
		SoundEffects();
		Go("GamePlayBackground").AddComponent<AudioSource>();
		Go("Exit").AddComponent<Exit>();
		Go("SettingButton").AddComponent<Button>();
		Go("HomeButton");
		Img("SoundButton");
		Go("Restart");
		Go("Timer").AddComponent<Text>().text = "01:00";
	}

	/// <summary>The hint, drop target, stars, ticks and next button of the check-up and treatment scenes.</summary>
	static void TreatmentSet(int ticks, string next)
	{
		Move(Img("hint", false), new Vector3(0, 40), new Vector3(20, 40), true);
		Img("EmptyBtn", false);
		Go("StarParticles").AddComponent<ParticleSystem>();
		for (int i = 1; i <= ticks; i++) Img("Tick" + i, false);
		Img(next, false);
	}

	static void SoundEffects()
	{
		GameObject effects = Go("SoundEffects");
		effects.AddComponent<AudioSource>();
		SoundEffectPlay play = effects.AddComponent<SoundEffectPlay>();
		foreach (FieldInfo field in typeof(SoundEffectPlay).GetFields())
			if (field.FieldType == typeof(AudioClip)) field.SetValue(play, new AudioClip { name = field.Name });
	}

	static GameObject[] Babies(bool tween)
	{
		GameObject[] babies = new GameObject[4];
		for (int i = 0; i < babies.Length; i++)
		{
			babies[i] = Img("Baby" + (i + 1));
			if (tween) Move(babies[i], new Vector3(-400, 0), new Vector3(0, 40), false);
			babies[i].SetActive(false);
		}
		return babies;
	}

	/// <summary>A tool that follows the pointer: hidden until dragged, with a collider for the drop zones.</summary>
	static GameObject Tool(string name)
	{
		GameObject tool = Img(name, false);
		tool.AddComponent<Collider2D>();
		return tool;
	}

	static GameObject Go(string name, Vector3 position = default(Vector3), bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.localPosition = position;
		go.SetActive(active);
		return go;
	}

	static GameObject Img(string name, bool shown = true)
	{
		GameObject go = Go(name);
		go.AddComponent<Image>().enabled = shown;
		return go;
	}

	static TweenPosition Move(GameObject go, Vector3 from, Vector3 to, bool on)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		tween.from = from;
		tween.to = to;
		tween.enabled = on;
		return tween;
	}

	static TweenScale Scale(GameObject go, Vector3 from, Vector3 to, bool on)
	{
		TweenScale tween = go.AddComponent<TweenScale>();
		tween.from = from;
		tween.to = to;
		tween.enabled = on;
		return tween;
	}

	static TweenRotation Turn(GameObject go, Vector3 from, Vector3 to, bool on)
	{
		TweenRotation tween = go.AddComponent<TweenRotation>();
		tween.from = from;
		tween.to = to;
		tween.enabled = on;
		return tween;
	}
}
