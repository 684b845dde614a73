// The host's part for the game: the race setup menu and the race level laid out as their scenes
// hold them, and a drive through the level doing what the player and its physics would.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using static Scene;

/// <summary>
/// Run calls BuildMenu, Choose and Drive in that order. BuildLevel is reached only through
/// Engine.levelBuilder, which BuildMenu sets, so Drive relies on the engine having laid out the
/// level when the start click loads it.
/// </summary>
public static class Race
{
	/// <summary>
	/// Indexed by Choose's track argument, where Run maps canyon to 0, forest to 1 and anything
	/// else to 2. Each name plus "Button" is also the button object that Choose clicks.
	/// </summary>
	public static readonly string[] Tracks = { "canyonBG", "forestBG", "otherBG" };
	public static readonly string[] Sights = { "XUVSIGHT", "CELICASIGHT", "FOCUSSIGHT", "FERRARISIGHT", "SUBARUSIGHT" };
	/// <summary>
	/// Distances along z in Drive's loop at which the two checkpoints and the finish fire. The car
	/// starts at 0, so checkpoint 1 fires in the first frame where the summed speed times frame
	/// time reaches 1200.
	/// </summary>
	public const float CheckPoint1 = 1200, CheckPoint2 = 2400, FinishLine = 3600;

	/// <summary>The race setup menu: track choices, the car toggler and its camera, day and night, the start button.</summary>
	public static void BuildMenu()
	{
		// BuildLevel lays out the level through this hook, and Drive depends on the objects it
		// makes, such as Organiser, finishLine and the HUD texts.
		Engine.levelBuilder = BuildLevel;
		Make("clickSound1", null, typeof(AudioSource));
		Make("clickSound2", null, typeof(AudioSource));
		Make("RaceManager", null, typeof(RaceManagerScript3));
		var quick = Make("QuickRaceTrack");
		foreach (var track in Tracks)
		{
			// Each track texture sits under QuickRaceTrack with no children, and its button names
			// it as nextParent.
			var node = Add<UINodeParent>(Make(track, quick.transform, typeof(GUITexture)), p => p.children = new GameObject[0]);
			Add<UINodeSibling>(Make(track + "Button", null, typeof(GUITexture)), s => s.nextParent = node.gameObject);
		}
		// One sight per car, in the order of Sights. The camera starts parented to the first sight
		// and revolveCamera targets it, while the toggler gets the whole array.
		var sights = Sights.Select(s => Make(s).transform).ToArray();
		var cam = Make("CameraParent", sights[0], typeof(Camera));
		cam.tag = "MainCamera";
		Add<revolveCamera>(cam, r => { r.target = sights[0]; r.rate = 0.5f; r.distance = 6; r.height = 2; });
		var window = Texture("carWindow");
		Add<CarTogglerUI>(Make("carToggler", null, typeof(GUITexture)), t =>
		{
			t.target = sights; t.UITextureWindow = window;
			// Each art texture is named like its sight, so entry i of UITexture matches target i.
			t.UITexture = Sights.Select(Art).ToArray();
		});
		var day = Texture("dayBox");
		var night = Texture("nightBox");
		day.tag = "playerTime";
		var fade = Texture("timeFade");
		// The day and night togglers name each other as enemy and share one fade texture. Of the
		// two boxes, only the day box carries the playerTime tag.
		Add<timeToggler>(day.gameObject, t => { t.enemy = night; t.textureFade = fade; t.myTex = Art("day"); t.border = Texture("dayBorder"); t.ask = Texture("dayAsk"); });
		Add<timeToggler>(night.gameObject, t => { t.enemy = day; t.textureFade = fade; t.myTex = Art("night"); t.border = Texture("nightBorder"); t.ask = Texture("nightAsk"); t.night = true; });
		var start = Make("start", null, typeof(GUITexture));
		Add<UINodeSibling>(start, s => s.starter = true);
		Add<EraseBeforerace>(start, e => e.textureSet = new[] { window, day, night });
	}

	/// <summary>What the player's touches do on the menu: pick the track, the car and the time, then start.</summary>
	public static void Choose(int track, int car, bool night)
	{
		// The engine is stepped before the clicks, so the components BuildMenu added have been
		// started (see Scene.Add) when the clicks arrive. It is stepped once more after them.
		Engine.Step();
		Click(GameObject.Find(Tracks[track] + "Button"));
		// The toggler is clicked car times: car 0 means no click and car 3 means three. Program
		// only passes 0 to 4, matching the five entries of Sights.
		for (int i = 0; i < car; i++) Click(GameObject.Find("carToggler"));
		Click(GameObject.Find(night ? "nightBox" : "dayBox"));
		Click(GameObject.Find("start"));
		Engine.Step();
	}

	/// <summary>
	/// A click is a press message and then a release message sent to the object, in that order.
	/// </summary>
	public static void Click(GameObject go)
	{
		Engine.Message(go, "OnMouseDown");
		Engine.Message(go, "OnMouseUp");
	}

	/// <summary>A race level as its scene holds it: organiser, start points, cars, HUD, checkpoints, finish, pause menu.</summary>
	public static void BuildLevel(string level)
	{
		Add<Light>(Make("00Sun"));
		var dirt = Texture("dirt");
		dirt.tag = "optDirt";
		dirt.enabled = false;
		foreach (var point in new[] { "instPointXUV", "instPointNormal", "instPointSubaru" })
			Make(point).tag = point;
		Make("driftScore", null, typeof(TextMesh), typeof(Renderer));
		Text("GearVal"); Text("SpeedVal");
		foreach (var name in new[] { "(t)respawn", "(t)brakeRight", "(t)brakeLeft", "(t)left", "(t)right" })
			Texture(name);
		var hud = new List<GUIText>();
		// Every text made through Hud is also collected here, so the finish line later receives
		// these four as everyText.
		GUIText Hud(string name) { var t = Text(name); hud.Add(t); return t; }
		Add<OrganiserScript>(Make("Organiser"), o =>
		{
			o.timePassedUI = Hud("timePassed"); o.cp1ui = Hud("cp1"); o.cp2ui = Hud("cp2"); o.ttbui = Hud("ttb");
			// Time to beat per level name, compared exactly as written: Norway gives 108.1,
			// finland gives 83.6 and any other name gives 122.3.
			o.ttb = level == "Norway" ? 108.1f : level == "finland" ? 83.6f : 122.3f;
			o.timeScoreMultiplier = 10;
			o.carList = Enumerable.Range(0, 5).Select(Car).ToArray();
		});
		var speedo = Add<engineSoundOFF>(Make("speedo"), s => s.disp = Text("speedoText"));
		// number is a fresh copy on each pass, so each checkpoint's setup sees 1 or 2 even if it
		// runs after the loop, by which time n would be 3.
		for (int n = 1; n <= 2; n++)
		{
			int number = n;
			Add<checkPointScript>(Make("checkPoint" + n, null, typeof(AudioSource), typeof(BoxCollider)), c => { c.checkPointNumber = number; c.checkBeep = Clip("beep"); });
		}
		Add<FinishLineScriptNew>(Make("finishLine", null, typeof(BoxCollider)), f =>
		{
			f.bg = Texture("summaryBg"); f.tryHIgh = Texture("tryHigh"); f.contHigh = Texture("contHigh"); f.ttb = Texture("ttbBox");
			f.retry = Text("retry"); f.cont = Text("continue"); f.header = Text("header");
			f.taken = Text("taken"); f.c1 = Text("timeBonus"); f.c2 = Text("driftScoreText"); f.score = Text("grandScore"); f.challenge = Text("challenge");
			f.everyText = hud.ToArray(); f.everyTexture = new GUITexture[0]; f.speedometer = speedo;
		});
		var pauseMenu = Make("pauseMenu");
		Add<PauseMenuScript>(pauseMenu, p =>
		{
			p.textures = new[] { Texture("resume"), Texture("quit") }; p.bg = Texture("pauseBg"); p.speedometer = speedo;
			p.secondaryCam = Add<Camera>(Make("rearView"));
		});
		Add<touchPause>(Make("pauseButton", null, typeof(GUITexture)), t => t.pauseParent = pauseMenu);
	}

	// One of the five car prefabs: body, four wheels, lights, and the scripts that drive it.
	public static GameObject Car(int index)
	{
		// Index 0 to 4 picks the prefab in the same order as Sights. Any other index throws
		// IndexOutOfRangeException.
		var car = GameObject.Prefab(new[] { "XUV", "Celica", "Focus", "Ferrari_599XX_Evo_2012", "Subaru 1" }[index]);
		car.tag = "Player";
		foreach (var type in new[] { typeof(Rigidbody), typeof(AudioSource), typeof(BoxCollider) }) car.AddComponent(type);
		// Because the root is a prefab, Make creates the wheels as prefabs too. Their order FL,
		// FR, BL, BR is what the assignments below and Drive's wheel array rely on.
		var wheels = new[] { "FL", "FR", "BL", "BR" }.Select(w => Make(w, car.transform, typeof(WheelCollider)).GetComponent<WheelCollider>()).ToArray();
		var com = Make("centreOfMass", car.transform);
		var light = Add<Light>(Make("headLight", car.transform));
		var drift = Make("driftSound", car.transform, typeof(AudioSource)).audio;
		Add<PlayerCar_Script1>(car, p =>
		{
			p.FrontLeftWheel = wheels[0]; p.FrontRightWheel = wheels[1]; p.BackLeftWheel = wheels[2]; p.BackRightWheel = wheels[3];
			p.relativeComDefinition = com.transform; p.driftSoundSource1 = drift; p.decUI = new GameObject[2];
			p.GearRatio = new[] { 4.0f, 2.6f, 1.9f, 1.4f, 1.1f }; p.EngineTorque = 600; p.decVal = 1; p.driftMultiplier = 20;
			p.mySpecs = new Specs { lowSpeed = 20, lowSpeedSteer = 30, medSpeed = 50, medSpeedSteer = 15, highSpeedSteer = 8, boostSpeed = 15, boostRPM = 900, drivingRPM = 600, maxSpeed = 80 };
			p.myPitchLevels = new PitchLevels();
		});
		Add<carCustomise>(car, c =>
		{
			c.tyreColliders = wheels; c.dust = new ParticleRenderer[0]; c.carLight = light; c.flares = new LensFlare[0];
			// Skyboxes are listed in the order Norway, Canyon, Other for both night and day, and
			// only their names are set.
			c.nightSkybox = new[] { new Material { name = "nightNorway" }, new Material { name = "nightCanyon" }, new Material { name = "nightOther" } };
			c.daySkybox = new[] { new Material { name = "dayNorway" }, new Material { name = "dayCanyon" }, new Material { name = "dayOther" } };
			c.holdTime = 3;
		});
		return car;
	}

	/// <summary>Drives the spawned car as physics would: speed and wheel rpm, keys held, triggers passed.</summary>
	public static void Drive(Action<string> print, float frame = 0.05f)
	{
		var seen = new Dictionary<string, string>();
		void Report(params string[] names)
		{
			foreach (var name in names)
			{
				// A text is printed only if it is enabled and non-empty, and only when it differs
				// from the last value printed under that name. This lets Report be called every
				// frame without repeating lines.
				var t = GameObject.Find(name)?.guiText;
				if (t && t.enabled && t.text != "" && (!seen.TryGetValue(name, out var old) || old != t.text))
					print(name + ": " + (seen[name] = t.text));
			}
		}
		var organiser = (OrganiserScript)GameObject.Find("Organiser").GetComponent(typeof(OrganiserScript));
		// playerCar is read only after this first tenth of a second has run.
		Engine.Run(0.1f, frame);
		var car = organiser.playerCar;
		var script = car.GetComponent<PlayerCar_Script1>();
		var wheels = new[] { script.FrontLeftWheel, script.FrontRightWheel, script.BackLeftWheel, script.BackRightWheel };
		print("car: " + car.name + ", sky: " + RenderSettings.skybox + ", headlight " + (car.GetComponent<carCustomise>().carLight.enabled ? "on" : "off")
			+ ", sun " + (GameObject.Find("00Sun").GetComponent<Light>().enabled ? "on" : "off"));
		while (!organiser.raceStarted) Engine.Step(frame);
		float distance = 0, lastPrint = 0;
		var passed = new HashSet<string>();
		// The loop runs at most 4000 frames and stops early once the finishLine object can no
		// longer be found.
		for (int i = 0; i < 4000 && GameObject.Find("finishLine"); i++)
		{
			var body = car.rigidbody;
			// Speed rises toward 70 by at most 12 per second. With deltaTime at the 0.05 frame
			// that is 0.6 per frame, so from rest it takes 117 frames to reach 70.
			float speed = Mathf.MoveTowards(body.velocity.magnitude, 70, 12 * Time.deltaTime);
			body.velocity = new Vector3(0, 0, speed);
			// Wheel rpm for a 0.35 radius: speed over the circumference gives turns per second,
			// times 60. At 70 this is 70 / 2.199 * 60, or about 1910.
			foreach (var wheel in wheels) wheel.rpm = speed / (2 * (float)Math.PI * 0.35f) * 60;
			distance += speed * Time.deltaTime;
			car.transform.position = new Vector3(0, 0, distance);
			// D is held only between 1500 and 1900, which lies between the first and second
			// checkpoints.
			Input.SetKey(KeyCode.D, distance > 1500 && distance < 1900);
			foreach (var (name, at) in new[] { ("checkPoint1", CheckPoint1), ("checkPoint2", CheckPoint2), ("finishLine", FinishLine) })
				if (distance >= at && passed.Add(name)) Engine.Message(GameObject.Find(name), "OnTriggerEnter", car.GetComponent<Collider>());
			Engine.Step(frame);
			// Running figures are reported about every 10 seconds of game time, while the
			// checkpoint texts are checked every frame.
			if (Time.time - lastPrint >= 10) { lastPrint = Time.time; Report("SpeedVal", "GearVal", "speedoText", "timePassed"); }
			Report("cp1", "cp2");
		}
		// Half a second more runs before the summary texts are reported.
		Engine.Run(0.5f, frame);
		Report("taken", "timeBonus", "driftScoreText", "grandScore", "challenge");
	}

	/// <summary>The race command: menu, choice, level, drive, summary.</summary>
	public static int Run(string track, int car, string time, Action<string> print)
	{
		Engine.Reset();
		BuildMenu();
		// Any track other than canyon or forest becomes index 2, and time counts as night only
		// when it is exactly "night".
		Choose(track == "canyon" ? 0 : track == "forest" ? 1 : 2, car, time == "night");
		// An empty level name after the start click means no level was loaded, which Run reports
		// as a locked car.
		if (Application.loadedLevelName == "")
		{
			print("Car " + car + " is locked: it needs the full version. Staying in the menu.");
			return 1;
		}
		print("level: " + Application.loadedLevelName + ", " + time);
		Drive(print);
		return 0;
	}
}
