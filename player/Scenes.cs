// The scenes, built in code as the engine's scene files would build them: the objects the scripts
// find by name or get as inspector fields, with their components. Art is a blank placeholder (a
// sprite is its alpha); a sprite that a script shows starts at alpha 0, and a button or collider
// that a script turns on starts off.
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
	/// <summary>
	/// Each builder runs inside Engine.Load after the last scene's objects are dropped, so every
	/// object it makes belongs to the new scene; SplashScene's builder makes only the object that
	/// carries its script.
	/// </summary>
	public static void Add()
	{
		Engine.scenes["SplashScene"] = () => Add("SplashScene").AddComponent<SplashScene>();
		Engine.scenes["MainMenu"] = Menu;
		Engine.scenes["SelectionScene"] = Selection;
		Engine.scenes["PoolScene"] = Pool;
		Engine.scenes["MiniGame"] = Mini;
		Engine.scenes["MapScene"] = Map;
		Engine.scenes["TreatmentScene"] = Treatment;
		Engine.scenes["Samples"] = Samples;
	}

	static void Menu()
	{
		var menu = Add("MainMenu");
		menu.AddComponent<MainMenu>();
		At(Sprite("title", 1), -0.92f, 6);
		At(Sprite("character", 1), 9, -0.71f);
		// On from the start, the Play sprite's button targets the MainMenu object with the message
		// Play.
		Button(At(Sprite("play", 1), 0.38f, -7), menu, "Play", true);
	}

	static void Selection()
	{
		var selection = Add("SelectionScene");
		selection.AddComponent<SelectionScene>();
		At(Sprite("selection", 1), 0.04f, 6);
		// Without At, the three character buttons all stand at the origin; each is wired to a
		// message named as itself.
		for (int i = 1; i <= 3; i++) Button(Sprite("Character" + i, 1), selection, "Character" + i, true);
	}

	static void Pool()
	{
		var pool = Add("PoolScene").AddComponent<PoolScene>();
		// The six characters start inactive, so Find misses them until the script turns them on.
		pool.Character1 = Inactive("Character1");
		pool.Character2 = Inactive("Character2");
		pool.Character3 = Inactive("Character3");
		pool.drcaracter1 = Inactive("drcaracter1");
		pool.drcaracter2 = Inactive("drcaracter2");
		pool.drcaracter3 = Inactive("drcaracter3");
		// The four-second intro clip plays with the scene and at its end sends ShowNextBtn to the
		// intro object, where HandleAnimation receives it; NextBtn goes to the same object.
		var intro = Clip(Add("intro"), "PoolIntro", 4, "ShowNextBtn", true);
		intro.AddComponent<HandleAnimation>();
		Button(Sprite("nextbtn", 0), intro, "NextBtn", false);
		Sounds("PushSound");
	}

	static void Mini()
	{
		var mini = Add("MiniGame").AddComponent<MiniGame>();
		mini.minigamearr = new GameObject[5];
		for (int i = 1; i <= 5; i++)
		{
			// Index i - 1 holds pointer i, so minigamearr[0] is pointer1; each item starts with
			// its collider off and each bin item hidden.
			mini.minigamearr[i - 1] = Sprite("pointer" + i, 0);
			Collider(Sprite("item" + i, 1), false);
			Sprite("binitem" + i, 0);
		}
		At(Sprite("binfront", 1), 9, -2.61f);
		// The bin's collider is on from the start, but a drag of an item onto it still needs that
		// item's collider turned on.
		Collider(Add("bin"), true).AddComponent<ColliderHandler>();
		Button(Sprite("nextbtn", 0), mini.gameObject, "NextBtn", false);
		Sounds("PushSound");
	}

	static void Map()
	{
		// MapAnimation plays on the scene object itself, so its end event reaches MapScene, which
		// is added after the clip but is there when the message is sent.
		var map = Clip(Add("MapScene"), "MapAnimation", 4, "ShowNextBtn", true);
		map.AddComponent<MapScene>();
		Clip(At(Sprite("ambulance", 1), -8, -1), "AmbulanceAnimation", 4, "HandleAmbulance", true).AddComponent<HandleAnimation>();
		Sounds("AmbulanceSound");
		Button(At(Sprite("nextbtn", 0), 0, -6), map, "NextBtn", false);
	}

	static void Treatment()
	{
		var scene = Add("TreatmentScene");
		var treatment = scene.AddComponent<TreatmentScene>();
		treatment.character1 = Inactive("character1");
		treatment.character2 = Inactive("character2");
		treatment.character3 = Inactive("character3");
		treatment.pointerarr = new GameObject[6];
		for (int i = 1; i <= 6; i++) treatment.pointerarr[i - 1] = Sprite("pointer" + i, 0);

		// The tray and the tools on it; each tool that is dragged has a ColliderHandler.
		var tray = At(Sprite("tray", 1), -7.28f, -2.32f);
		foreach (string tool in new[] { "bloodpressuretray", "stethotray", "injectiontray", "ceazer", "bendage" })
		{
			// The tools are children of the tray, so making the tray inactive hides them from Find
			// as well.
			Collider(Sprite(tool, 0, tray), false).AddComponent<ColliderHandler>();
		}
		Sprite("injectionbacktray", 0, tray);
		Sprite("medicinetray", 0, tray);

		// The patient: blood pressure, stethoscope, injection, character 1's wound, the arm.
		Collider(Sprite("bloodpressmachineOnArm", 0), false);
		// Cube has no sprite: its button is on but its collider off, and its message goes to the
		// scene object.
		Button(Collider(Add("Cube"), false), scene, "HandlePumpPracer", true);
		Add("TextMesh").AddComponent<tk2dTextMesh>().color = new Color(1, 1, 1, 0);
		// The one-second pump clip waits to be played and on ending sends HandlePumpPracer to its
		// own HandleAnimation, not to the scene object.
		Clip(Sprite("pumppracer", 0), "PumpPracerAnimation", 1, "HandlePumpPracer", false).AddComponent<HandleAnimation>();
		var stetho = Collider(Sprite("stetho", 0), false);
		Sprite("heart", 0, stetho);
		Clip(Sprite("heartbeat", 0, stetho), "HeartBeatAnimation", 1, null, false);
		var ecg = Sprite("ecgmachine", 0);
		Sprite("ecgmachinescreen", 0, ecg);
		treatment.numberarr = new[] { Sprite("number1", 0, ecg), Sprite("number2", 0, ecg), Sprite("number3", 0, ecg) };
		var injection = Button(Collider(Sprite("injection", 0), false), scene, "HandleInjectionMedicine", true);
		Sprite("injectionback", 0, injection);
		Sprite("injectionmedicine", 0, injection);
		Sprite("lips1", 1);
		Sprite("lips2", 0);
		// These layers are children of character1, which starts inactive, so none can be found
		// until character1 is turned on.
		foreach (string layer in new[] { "image1", "image2", "cut1" }) Collider(Sprite(layer, 1, treatment.character1), false);
		Button(Collider(Sprite("armredness", 1), false), scene, "HandleArmClick", false);
		Sprite("armbendage", 0);

		// The panels: the neck on screen, the nose and the arm waiting beside it.
		var neck = Add("NeckTreatment");
		Button(Sprite("neckredness", 1, neck), scene, "HandleNeckClick", false);
		Sprite("thirod", 0, neck);
		Sprite("neckmirror", 0, neck);
		// Each germ carries its number, 1 to 4, as the argument for HandleGerms.
		for (int i = 1; i <= 4; i++) Button(Sprite("germ" + i, 0, neck), scene, "HandleGerms", false, i);
		// Only the panel object is placed; its children stay at the origin, since At sets the
		// position of that one object.
		var nose = At(Add("NoseTreatment"), -6.5f, -0.34f);
		Button(Sprite("noseredness", 1, nose), scene, "HandleNoseClick", false);
		Sprite("nosemirror", 0, nose);
		Sprite("noseinner", 0, nose);
		Sprite("boneup", 0, nose);
		Collider(Sprite("noseblood", 0, nose), false).AddComponent<ColliderHandler>();
		Button(Sprite("bonedown", 0, nose), scene, "HandleBrokenBones", false);
		Collider(Add("nosebloodcube", nose), false);
		var arm = At(Add("ArmTreatment"), -6.5f, 0.05f);
		Sprite("xray", 0, arm);
		Sprite("bone", 0, arm);
		Button(Sprite("brokenbone", 0, arm), scene, "HandleBrokenArm", false);
		Sprite("blackscreen", 0);

		Sounds("PushSound", "BloodPressureSound", "EcgSound", "BoneSound", "BgSound");
		Button(Sprite("Retry", 0), scene, "Retry", false);
		Button(Sprite("Home", 0), scene, "Home", false);

		// The countdown, its ticking turned on by the script, and its game-over panel.
		var timer = Add("Timer").AddComponent<Timer>();
		// The ticking source starts off so that turning it on plays it and prints "sound: Timer".
		timer.gameObject.AddComponent<AudioSource>().enabled = false;
		timer.timeLeft = 120;
		timer.TimeContainerTextbox = Add("TimeText").AddComponent<Text>();
		timer.gameOverPanel = Add("gameOverPanel");
		// MoreTime targets the Timer object; the two buttons after it target the scene's script.
		Button(Sprite("MoreTime", 1, timer.gameOverPanel), timer.gameObject, "RewardedTime", true);
		Button(Sprite("RetryButton", 1, timer.gameOverPanel), scene, "Retry", true);
		Button(Sprite("HomeButton", 1, timer.gameOverPanel), scene, "Home", true);
		// The panel's buttons are built on, but deactivating the panel hides them from Find until
		// the panel is shown.
		timer.gameOverPanel.SetActive(false);
	}

	// The components that no game scene uses, each on an object of its own.
	static void Samples()
	{
		var cube = Add("cube");
		cube.AddComponent<MoveSample>();
		cube.AddComponent<RotateSample>();
		Add("SampleInfo").AddComponent<SampleInfo>();
		Sprite("ScaleBtnEffect", 1).AddComponent<ScaleBtnEffect>();
		Sprite("jellyeffect", 1).AddComponent<jellyeffect>();
		Sprite("JuiceJelly", 1).AddComponent<JuiceJelly>();
		Sprite("LeftArrowEffect", 1).AddComponent<LeftArrowEffect>();
		Sprite("rightarrow", 1).AddComponent<rightarrow>();
		Sprite("arrowneweffect", 1).AddComponent<arrowneweffect>();
		Sprite("LoopRotate", 1).AddComponent<LoopRotate>();
		Sprite("Rotation", 1).AddComponent<Rotation>();
		var tree = Add("TreeEffect").AddComponent<TreeEffect>();
		tree.Go1 = Sprite("tree1", 1);
		tree.Go2 = Sprite("tree2", 0);
		foreach (string name in new[] { "collision", "partical1" })
		{
			Add(name).AddComponent<ParticleSystem>().gameObject.AddComponent<Renderer>();
		}
		Add("bgScrollling").AddComponent<Renderer>().gameObject.AddComponent<bgScrollling>();
		var finish = Add("scenefinish");
		finish.AddComponent<scenefinish>();
		At(Sprite("next", 1), 14, -1.14f);
		Sounds("task4", "task5");
		// The banner is placed at (0, 8) before it is passed to Moveto, together with the name
		// endscene and the scenefinish object, which carries the script of that name.
		Add("MoveTo").AddComponent<MoveTo>().Moveto(At(Sprite("banner", 1), 0, 8), 0, 2, 1, 0.5f, iTween.EaseType.easeOutBounce, "endscene", finish);
	}

	/// <summary>
	/// The constructor puts the object into Engine.objects; with a parent, the object counts as
	/// inactive or gone whenever the parent does.
	/// </summary>
	static GameObject Add(string name, GameObject parent = null)
	{
		var gameObject = new GameObject(name);
		if (parent != null) gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	static GameObject At(GameObject gameObject, float x, float y)
	{
		gameObject.transform.position = new Vector3(x, y, 0);
		return gameObject;
	}

	static GameObject Sprite(string name, float alpha, GameObject parent = null)
	{
		var gameObject = Add(name, parent);
		gameObject.AddComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
		return gameObject;
	}

	static GameObject Inactive(string name)
	{
		var gameObject = Sprite(name, 1);
		gameObject.SetActive(false);
		return gameObject;
	}

	/// <summary>
	/// A button made with on set to false starts disabled and stays so until a script enables it.
	/// </summary>
	static GameObject Button(GameObject gameObject, GameObject target, string message, bool on, object argument = null)
	{
		var button = gameObject.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = on;
		button.argument = argument;
		return gameObject;
	}

	/// <summary>
	/// Drag refuses an object whose collider is off, so off here means no drag until a script turns
	/// the collider on.
	/// </summary>
	static GameObject Collider(GameObject gameObject, bool on)
	{
		gameObject.AddComponent<BoxCollider>().enabled = on;
		return gameObject;
	}

	/// <summary>
	/// With playAutomatically the clip starts when the engine first runs the object; an end event
	/// that is not null is sent to every script on the object.
	/// </summary>
	static GameObject Clip(GameObject gameObject, string clip, float length, string endEvent, bool playAutomatically)
	{
		var animation = gameObject.AddComponent<Animation>();
		animation.AddClip(clip, length, endEvent);
		animation.playAutomatically = playAutomatically;
		return gameObject;
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names) Add(name).AddComponent<AudioSource>();
	}
}
