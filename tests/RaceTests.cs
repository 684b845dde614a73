// The race jobs G7-G14.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class RaceTests : EngineTest
{
	static windowGUI Window(string name)
	{
		// Each window gets two info parents, each with a disabled text line. The window should
		// show the line for the selected image.
		var infos = new[] { "info0", "info1" }.Select(n => Add<infoParentGUI>(Make(name + n))).ToArray();
		foreach (var info in infos) Text("line", info.transform).enabled = false;
		return Add<windowGUI>(Make(name, null, typeof(GUITexture), typeof(AudioSource)), w =>
		{
			w.display = new[] { Art("one"), Art("two") }; w.infoParent = infos.Select(i => i.gameObject).ToArray();
			w.clickEffectSfx = Clip("click"); w.clickDenySfx = Clip("deny");
		});
	}

	[Fact]
	public void G7_ChoicesAreReportedAndTheTrackLoads()
	{
		var start = Add<STARTRallyScript>(Make("zzSTART", null, typeof(AudioSource), typeof(GUIText)), s => s.clickSound = Clip("go", 0.3f));
		Add<soundManScript>(Make("soundMan"), s => { s.sfxVol = 7; s.musicVol = 3; });
		Add<videoManScript>(Make("videoMan"), v => { v.drawDistance = 4; v.detailDistance = 6; });
		var tracks = Window("trackWindow");
		Add<raceManScript>(Make("raceMan"), r => r.source = tracks);
		Add<carManScript>(Make("carMan"), c => { c.focusSuspension = 8; c.focusTyre = 1; });
		var cars = Window("DUMMYWINDOW");
		var next = Add<togglerGUI>(Make("nextTrack"), t => { t.dir = "right"; t.correspondingWindow = tracks.gameObject; });
		Add<togglerGUI>(Make("nextCar"), t => { t.dir = "right"; t.correspondingWindow = cars.gameObject; });
		// The first step should show info0's line for image 0.
		Engine.Step();
		Assert.True(GameObject.Find("trackWindowinfo0").transform.GetChild(0).guiText.enabled);
		// The window has two images. The first click moves to image 1 with the click sound and
		// hides info0's line; the second click is past the end and plays deny.
		Click(next);
		Click(next);
		Assert.Equal(1, tracks.imageIndex);
		Assert.Equal("two", tracks.guiTexture.texture.name);
		Assert.Equal(new[] { "click", "deny" }, tracks.audio.played.Select(c => c.name));
		Assert.False(GameObject.Find("trackWindowinfo0").transform.GetChild(0).guiText.enabled);
		// One click on the car toggler selects car 1, and the short run before start lets that
		// settle.
		Click(GameObject.Find("nextCar").transform);
		Engine.Run(0.6f);

		// Start should load "Norway" for track 1 and keep itself across the load. It copies track
		// 1, car 1, sfx 7, music 3, draw 4, detail 6, suspension 8 and tyre 1, then hides its
		// text.
		Click(start);
		Engine.Run(0.5f);
		Assert.Equal("Norway", Application.loadedLevelName);
		Assert.True(start);
		Assert.Equal((1, 1, 7, 3, 4, 6, 8, 1), (start.track, start.car, start.sfx, start.music, start.draw, start.detail, start.suspensionConst, start.tyre));
		Assert.False(start.guiText.enabled);
	}

	[Fact]
	public void G7_CarHolderShowsOneCarAndSurvivorsStay()
	{
		var parts = new[] { Add<Renderer>(Make("celica")), Add<Renderer>(Make("focus")) };
		var holder = Add<carHolderScript>(Make("holder"), h => h.cars = parts.Select(p => new carObj { renderedParts = new[] { p } }).ToArray());
		var right = Add<carToggleGUI>(Make("right"), t => { t.dir = "right"; t.carHolder = holder.gameObject; });
		var left = Add<carToggleGUI>(Make("left"), t => { t.dir = "left"; t.carHolder = holder.gameObject; });
		Add<surviverObj>(Make("music"));
		Engine.Step();
		Assert.True(parts[0].enabled);
		Assert.False(parts[1].enabled);
		Click(right); Click(right);
		Assert.Equal(1, holder.carIndex);
		Assert.True(parts[1].enabled && !parts[0].enabled);
		Click(left); Click(left);
		Assert.Equal(0, holder.carIndex);
		Application.LoadLevel("Finland");
		Engine.Step();
		Assert.NotNull(GameObject.Find("music"));
		Assert.Null(GameObject.Find("holder"));
	}

	// The older levels: the kept start object, the manager, the countdown and the time keeper.
	static (ManagerScript, dynamicUVflip, timeKeeperScript) OldLevel()
	{
		// The start object is kept across loads, so the level can read car 1, sfx 7 and draw 4
		// from it.
		Object.DontDestroyOnLoad(Add<STARTRallyScript>(Make("zzSTART", null, typeof(GUIText)), s => { s.car = 1; s.sfx = 7; s.draw = 4; }));
		var cars = Enumerable.Range(0, 2).Select(Race.Car).ToArray();
		var keeper = Add<timeKeeperScript>(Make("Organiser"), t =>
		{
			// Every public GUIText field gets a text named after the field, so the keeper writes
			// to real texts.
			foreach (var f in typeof(timeKeeperScript).GetFields().Where(f => f.FieldType == typeof(GUIText))) f.SetValue(t, Text(f.Name));
		});
		var flip = Add<dynamicUVflip>(Make("countdown", null, typeof(MeshFilter)), d =>
		{
			d.GetComponent<MeshFilter>().mesh.vertices = new Vector3[4];
			// The four quarter-width rects are the countdown frames. After the last frame, uv[0]
			// should sit at the fourth rect's x, 0.75.
			d.rects = Enumerable.Range(0, 4).Select(i => new Rect(i * 0.25f, 0, 0.25f, 0.5f)).ToArray();
			d.noOfCalls = 4; d.timeDiff = 1; d.timeKeeper = keeper.gameObject; d.childCam = Add<Camera>(Make("countCam"));
		});
		var manager = Add<ManagerScript>(Make("manager"), m =>
		{
			m.cars = cars; m.iniPoint = Make("iniPoint").transform; m.iniPoint.position = new Vector3(5, 0, 10);
			m.mainCamera = Add<Camera>(Make("Main Camera", null, typeof(SmoothFollowMenu))); m.countDowner = flip.gameObject;
		});
		Race.BuildLevel("Norway");
		foreach (var c in cars) c.GetComponent<carCustomise>().holdTime = 100;
		return (manager, flip, keeper);
	}

	[Fact]
	public void G8_ManagerPlacesTheCarAndTheCountdownFreesItAndStartsTheClock()
	{
		PlayerPrefs.SetString("RaceManager", "");
		var (manager, flip, keeper) = OldLevel();
		// After half a second the manager should have spawned the chosen car at iniPoint and aimed
		// the follow camera at it. It sets the listener volume to 0.7 from sfx 7 and the far clip
		// to 700 from draw 4.
		Engine.Run(0.5f);
		var car = GameObject.FindWithTag("Player");
		Assert.Equal("Celica(Clone)", car.name);
		Assert.Equal(new Vector3(5, 0, 10), car.transform.position);
		Assert.Equal(0.7f, AudioListener.volume, 3);
		Assert.Equal(700, manager.mainCamera.farClipPlane);
		Assert.Same(car.transform, manager.mainCamera.GetComponent<SmoothFollowMenu>().target);
		var wheel = car.GetComponent<PlayerCar_Script1>().FrontLeftWheel;
		// A wheel mass of 10000 holds the car until the countdown ends. The mass then drops back
		// to 1, and the keeper starts counting.
		Assert.Equal(10000, wheel.mass);
		Engine.Run(1);
		Assert.True(flip.enable);
		Engine.Run(10.6f);
		Assert.Equal(new Vector2(0.75f, 0), flip.GetComponent<MeshFilter>().mesh.uv[0]);
		Assert.Equal(1, wheel.mass);
		Assert.True(keeper.keepCount);
		Engine.Run(1.5f);
		// After a further 1.5 s the countdown object should be destroyed.
		Assert.False(flip);
	}

	[Fact]
	public void G9_TimeKeeperTakesSplitsAndSummarises()
	{
		var keeper = Add<timeKeeperScript>(Make("Organiser"), t =>
		{
			foreach (var f in typeof(timeKeeperScript).GetFields().Where(f => f.FieldType == typeof(GUIText))) f.SetValue(t, Text(f.Name));
		});
		var pause = Add<pauser>(Make("pauser"), p => { p.restart = Text("restart"); p.retire = Text("retire"); });
		var check = Add<checkPointScript>(Make("cp1", null, typeof(AudioSource)), c => c.checkPointNumber = 1);
		var finish = Add<finishLineScript>(Make("finish"), f => { f.timeKeeper = keeper.gameObject; f.pauseAgent = pause.gameObject; });
		var car = Make("car", null, typeof(Rigidbody), typeof(BoxCollider));
		car.tag = "Player";
		car.rigidbody.velocity = new Vector3(0, 0, 30);
		// A collider without the Player tag crossing the finish does not end the race, so the
		// pauser stays enabled.
		Engine.Message(finish.gameObject, "OnTriggerEnter", Make("rock", null, typeof(BoxCollider)).GetComponent<Collider>());
		Engine.Run(2.1f);
		Assert.True(pause.enable);
		keeper.keepCount = true;
		// The count is started directly, and running 65 s makes the checkpoint split "1 : 5", one
		// minute and five seconds, with minute display "1".
		Engine.Run(65);
		Engine.Message(check.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Engine.Step();
		Assert.Equal("CP1 - : ", keeper.cpTag.text);
		Assert.Equal("1 : 5", keeper.cpTime.text);
		Assert.Equal("1", keeper.minShow.text);
		Engine.Run(2.1f);
		// The checkpoint tag should hide again about 2 s after the split.
		Assert.False(keeper.cpTag.enabled);
		Engine.Message(finish.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		// Finishing at about 67 s slows time to 0.1 and disables the pauser. It reports a time of
		// 1 : 7 and, from the velocity of 30, an average speed of 30.
		Engine.Run(2.1f);
		Assert.Equal(0.1f, Time.timeScale, 3);
		Assert.False(pause.enable);
		Assert.Equal("TIME TAKEN - 1 : 7", keeper.timePassedTag.text);
		Assert.Equal("AVERAGE SPEED - 30  Kmph  ", keeper.avgSpeedTag.text);
		Assert.Equal("CHECKPOINT1 - 1 : 5", keeper.cp1.text);
	}

	[Fact]
	public void G9_PressingPTogglesThePauseAndThePauseButtonsRestartOrRetire()
	{
		var pause = Add<pauser>(Make("pauser"), p => { p.restart = Text("restart"); p.retire = Text("retire"); });
		Engine.Step();
		// Pause toggles on each new press of P, not while P is held. The press pauses (time 0,
		// restart shown, audio paused), releasing does nothing, and the next press resumes at time
		// 1.
		Input.SetKey(KeyCode.P, true);
		Engine.Step();
		Input.SetKey(KeyCode.P, false);
		Engine.Step();
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.restart.enabled && AudioListener.pause);
		Input.SetKey(KeyCode.P, true);
		Engine.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.False(pause.retire.enabled || AudioListener.pause);
		// A timeScale set elsewhere while unpaused is left as it is.
		Time.timeScale = 0.3f;
		Engine.Step();
		Assert.Equal(0.3f, Time.timeScale);
		// Release and press pause the game again before the level load, so the restart below is
		// also checked to unpause the audio.
		Input.SetKey(KeyCode.P, false); Engine.Step(); Input.SetKey(KeyCode.P, true); Engine.Step();

		Application.LoadLevel("Norway");
		Engine.Step();
		foreach (var name in new[] { "carMan", "soundMan", "zzSTART" }) Object.DontDestroyOnLoad(Make(name));
		// Restart reloads the current level and keeps the kept managers. Retire loads menuMain and
		// removes carMan and zzSTART.
		Click(Add<pauseElement>(Make("restart"), p => p.key = "restart"));
		Engine.Step();
		Assert.Equal("Norway", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("carMan"));
		Assert.False(AudioListener.pause);
		Click(Add<pauseElement>(Make("retire"), p => p.key = "retire"));
		Engine.Step();
		Assert.Equal("menuMain", Application.loadedLevelName);
		Assert.Null(GameObject.Find("carMan"));
		Assert.Null(GameObject.Find("zzSTART"));
	}

	[Fact]
	public void G10_RaceFromTheMenuToTheSummary()
	{
		var lines = new List<string>();
		// Run returns 0 for a finished race and passes each summary line to the callback. Canyon
		// with car 1 at night gives the night sky, headlight on and sun off.
		Assert.Equal(0, Race.Run("canyon", 1, "night", lines.Add));
		Assert.Contains("car: Celica(Clone), sky: nightCanyon, headlight on, sun off", lines);
		Assert.Contains(lines, l => l.StartsWith("cp1: 0 : 19"));
		Assert.Contains(lines, l => l.StartsWith("cp2: 0 : 37"));
		var organiser = (OrganiserScript)GameObject.Find("Organiser").GetComponent(typeof(OrganiserScript));
		// The time bonus is the time left under ttb, multiplied by timeScoreMultiplier and
		// rounded. The grand score must lie between bonus plus drift and 25 above that.
		int bonus = Mathf.RoundToInt((organiser.ttb - organiser.timePassed) * organiser.timeScoreMultiplier);
		Assert.True(bonus > 0);
		Assert.Contains("timeBonus: Time Bonus - " + bonus, lines);
		int drift = int.Parse(lines.Single(l => l.StartsWith("driftScoreText")).Split(" - ")[1]);
		Assert.True(drift > 0);
		int grand = int.Parse(lines.Single(l => l.StartsWith("grandScore")).Split(" - ")[1]);
		Assert.InRange(grand, bonus + drift, bonus + drift + 25);
		Assert.Contains("challenge: Congrats! You finished on time!", lines);
		Assert.Equal("2 : 2 : 3", organiser.ttbui.text);
		Assert.False(organiser.timePassedUI.enabled);
	}

	[Fact]
	public void G10_LateFinishScoresTheFlatBonusAndByDayTheSunShines()
	{
		Race.BuildMenu();
		Race.Choose(2, 0, false);
		var organiser = (OrganiserScript)GameObject.Find("Organiser").GetComponent(typeof(OrganiserScript));
		// A ttb of 1 s is passed during the 13 s run, so the finish should score the flat 1000 and
		// report the failed challenge.
		organiser.ttb = 1;
		Engine.Run(13);
		Assert.Equal("dayNorway", RenderSettings.skybox.name);
		Assert.True(GameObject.Find("00Sun").GetComponent<Light>().enabled);
		Engine.Message(GameObject.Find("finishLine"), "OnTriggerEnter", organiser.playerCar.GetComponent<Collider>());
		// driftScore is set to 500 between two finish triggers, yet the summary is expected to
		// show drift 0.
		organiser.playerCar.GetComponent<PlayerCar_Script1>().driftScore = 500;
		Engine.Message(GameObject.Find("finishLine"), "OnTriggerEnter", organiser.playerCar.GetComponent<Collider>());
		Engine.Run(1.1f);
		Assert.Equal("Time Bonus - 1000", GameObject.Find("timeBonus").guiText.text);
		Assert.Equal("Drift Score - 0", GameObject.Find("driftScoreText").guiText.text);
		Assert.Equal("You didn't finish on time...", GameObject.Find("challenge").guiText.text);
		// Posting the score should log no error.
		Click(Add<PostScoreButton>(Make("postScore")));
		Assert.Empty(Debug.errors);
	}

	static PlayerCar_Script1 Driving(out GameObject car)
	{
		// car 0 in the RaceManager picks the car that the canyon level spawns with the Player tag.
		Add<RaceManagerScript3>(Make("RaceManager"), r => r.car = 0);
		Race.BuildLevel("canyon");
		Engine.Step();
		car = GameObject.FindWithTag("Player");
		return car.GetComponent<PlayerCar_Script1>();
	}

	[Fact]
	public void G11_HudEngineSteeringAndDrift()
	{
		var script = Driving(out var car);
		// At speed 35 the HUD reads "035" in gear 2. With front rpm 900, the pitch is 900 * 2.6 /
		// 3000 + 1 = 1.78, the torque is 600 / 2.6, about 230.77, and holding A steers 15 degrees.
		car.rigidbody.velocity = new Vector3(0, 0, 35);
		foreach (var w in new[] { script.FrontLeftWheel, script.FrontRightWheel }) w.rpm = 900;
		Input.SetKey(KeyCode.A, true);
		Engine.Run(0.2f);
		Assert.Equal("035", script.speedUI.text);
		Assert.Equal("2", script.gearUI.text);
		Assert.Equal(900 * 2.6f / 3000 + 1, car.audio.pitch, 3);
		Assert.Equal(600 / 2.6f, script.FrontLeftWheel.motorTorque, 2);
		Assert.Equal(15, script.FrontRightWheel.steerAngle, 1);
		// At 85 the steer angle narrows to 8 times dirVal, the drift score grows with its tag
		// shown, and dragMulti is 3.
		car.rigidbody.velocity = new Vector3(0, 0, 85);
		Engine.Run(2);
		Assert.Equal(8 * script.dirVal, script.FrontLeftWheel.steerAngle, 3);
		Assert.True(script.GetDriftScore() > 0);
		Assert.StartsWith("Drift XP : ", script.driftTag.text);
		Assert.Equal(3, script.dragMulti);
		// Releasing A stops drift scoring: the score holds over the next second, and the drift
		// sound is silent.
		Input.SetKey(KeyCode.A, false);
		Engine.Run(1);
		float score = script.GetDriftScore();
		Engine.Run(1);
		Assert.Equal(score, script.GetDriftScore());
		Assert.Equal(0, script.driftSoundSource1.volume);
	}

	[Fact]
	public void G11_RespawnByQAtMostEveryThreeSecondsToTheLastSpawnPoint()
	{
		var script = Driving(out var car);
		var spawn = Make("spawn");
		spawn.tag = "spawnPoint";
		var respawners = Add<respawnParent>(Make("respawners"));
		var pit = Make("pit", respawners.transform);
		// After 3.2 s, each child of the respawn parent should be tagged reSpawner.
		Engine.Run(3.2f);
		Assert.Equal("reSpawner", pit.tag);
		car.transform.position = new Vector3(0, 0, 100);
		// Touching a spawnPoint records the car's position, z 100, as the respawn point, and Q
		// then sends the car back there.
		Engine.Message(car, "OnTriggerEnter", spawn.AddComponent<BoxCollider>());
		car.transform.position = new Vector3(0, 0, 250);
		Input.SetKey(KeyCode.Q, true);
		Engine.Step();
		Assert.Equal(100, car.transform.position.z);
		car.transform.position = new Vector3(0, 0, 300);
		// A second Q press within three seconds is ignored, so z stays at 300. Entering a
		// reSpawner trigger still returns the car to z 100.
		Input.SetKey(KeyCode.Q, false); Engine.Step(); Input.SetKey(KeyCode.Q, true); Engine.Step();
		Assert.Equal(300, car.transform.position.z);
		Engine.Message(car, "OnTriggerEnter", pit.AddComponent<BoxCollider>());
		Assert.Equal(100, car.transform.position.z);
	}

	[Fact]
	public void G12_OlderCarsTorqueBrakesAndDriftSound()
	{
		var car = Make("oldCar", null, typeof(Rigidbody), typeof(AudioSource));
		var wheels = new[] { "FL", "FR", "BL", "BR" }.Select(n => Add<WheelCollider>(Make(n, car.transform))).ToArray();
		var script = Add<PlayerCar_Script>(car, p =>
		{
			p.FrontLeftWheel = wheels[0]; p.FrontRightWheel = wheels[1]; p.BackLeftWheel = wheels[2]; p.BackRightWheel = wheels[3];
			p.dummyVector = Make("com", car.transform).transform; p.GearRatio = new[] { 3f, 2f, 1f };
		});
		var other = Make("kart", null, typeof(Rigidbody));
		var kartWheels = Enumerable.Range(0, 4).Select(i => Add<WheelCollider>(Make("k" + i, other.transform))).ToArray();
		Add<carControllScript>(other, c => { c.FR = kartWheels[0]; c.FL = kartWheels[1]; c.BL = kartWheels[2]; c.BR = kartWheels[3]; c.accTorque = 50; c.decTorque = 80; c.externalCentreOfMass = Make("kartCom", other.transform).transform; });
		other.transform.position = new Vector3(40, 0, 0);
		GameObject.Find("kartCom").transform.localPosition = new Vector3(0, -0.5f, 0);
		var drifting = Add<WheelColliderScript>(Make("wheelSound", null, typeof(WheelCollider), typeof(AudioSource)), w => { w.driftSound = Clip("skid"); w.driftingSlip = 0.3f; });
		// At full throttle with GearRatio {3, 2, 1} in first gear, the front wheels should get 200
		// torque and the drag should be 0.2. The kart applies its accTorque 50 and takes its
		// centre of mass from the external point.
		Input.SetAxis("Vertical", 1);
		Input.SetKey(KeyCode.W, true);
		Engine.Step();
		Assert.Equal(200, wheels[0].motorTorque);
		Assert.Equal(0.2f, car.rigidbody.drag);
		Assert.Equal(50, kartWheels[2].motorTorque);
		Assert.Equal(new Vector3(0, -0.5f, 0), other.rigidbody.centerOfMass);
		// Front rpm 1200 should shift up to gear 1, and 400 back down to 0.
		wheels[0].rpm = wheels[1].rpm = 1200;
		Engine.Step();
		Assert.Equal(1, script.CurrentGear);
		wheels[0].rpm = wheels[1].rpm = 400;
		Engine.Step();
		Assert.Equal(0, script.CurrentGear);
		// Space loosens the rear sideways stiffness to 0.03, and S brakes the front wheels with
		// 200. The kart swaps its motor torque for its decTorque 80.
		Input.SetKey(KeyCode.Space, true);
		Input.SetKey(KeyCode.W, false);
		Input.SetKey(KeyCode.S, true);
		Engine.Step();
		Assert.Equal(0.03f, wheels[3].sidewaysFriction.stiffness);
		Assert.Equal(200, wheels[0].brakeTorque);
		Assert.Equal(0, kartWheels[3].motorTorque);
		Assert.Equal(80, kartWheels[3].brakeTorque);
		var wheel = drifting.GetComponent<WheelCollider>();
		wheel.rpm = 50;
		// A sideways slip of magnitude 0.4, above driftingSlip 0.3, plays the looping skid at
		// volume 0.5. At 0.1 the volume drops to 0.
		wheel.groundHit = new WheelHit { sidewaysSlip = -0.4f };
		Engine.Step();
		Assert.True(drifting.audio.loop && drifting.audio.isPlaying);
		Assert.Equal(0.5f, drifting.audio.volume);
		wheel.groundHit = new WheelHit { sidewaysSlip = 0.1f };
		Engine.Step();
		Assert.Equal(0, drifting.audio.volume);
	}

	[Fact]
	public void G13_NightAndDayAndTheTyreHold()
	{
		// Setting levelBuilder lets LoadLevel build Norway's objects, so time 1 in the RaceManager
		// gives the night setup.
		Engine.levelBuilder = Race.BuildLevel;
		Add<RaceManagerScript3>(Make("RaceManager"), r => { r.car = 0; r.time = 1; });
		Engine.Step();
		Application.LoadLevel("Norway");
		Engine.Step();
		var custom = ((OrganiserScript)GameObject.Find("Organiser").GetComponent(typeof(OrganiserScript))).carList[0].GetComponent<carCustomise>();
		// dust and whiteDust are set before the next step, so the spawned car's dust takes the
		// white material.
		custom.dust = new[] { Add<ParticleRenderer>(Make("dust", custom.transform)) };
		custom.whiteDust = new Material { name = "white" };
		Engine.Step();
		custom = GameObject.FindWithTag("Player").GetComponent<carCustomise>();
		Assert.Equal("white", custom.dust[0].material.name);
		Assert.Equal("nightNorway", RenderSettings.skybox.name);
		// Night should mean the nightNorway sky, an ambient red of 0.1328125, the car light on and
		// the sun off. The dirt effect appears after about 0.6 s.
		Assert.Equal(0.1328125f, RenderSettings.ambientLight.r);
		Assert.True(custom.carLight.enabled);
		Assert.False(GameObject.Find("00Sun").GetComponent<Light>().enabled);
		Engine.Run(0.6f);
		Assert.True(custom.dirtEffect.guiTexture.enabled);
		// SetForDay turns the car light off at once. Within 1.1 s it turns the sun on and hides
		// the dirt effect.
		custom.StartCoroutine(custom.SetForDay());
		Assert.False(custom.carLight.enabled);
		Engine.Run(1.1f);
		Assert.True(custom.sun.enabled);
		Assert.False(custom.dirtEffect.guiTexture.enabled);
		// HoldTires sets the rear wheel mass to 10000 and back to 1 after about 3 s.
		custom.StartCoroutine(custom.HoldTires());
		Assert.Equal(10000, custom.tyreColliders[3].mass);
		Engine.Run(3.1f);
		Assert.Equal(1, custom.tyreColliders[3].mass);
		// With the sun destroyed, a new carCustomise should still apply the white dust material.
		Object.Destroy(GameObject.Find("00Sun"));
		Engine.Step();
		var sunless = Add<carCustomise>(Make("sunless"), c => { c.dust = new[] { Add<ParticleRenderer>(Make("dust2")) }; c.whiteDust = custom.whiteDust; });
		Assert.Equal("white", sunless.dust[0].material.name);
	}

	[Fact]
	public void G14_PauseMenuStopsTimeAndHidesTheSpeedometer()
	{
		Driving(out var car);
		var speed = GameObject.Find("speedoText").guiText;
		var menu = (PauseMenuScript)GameObject.Find("pauseMenu").GetComponent(typeof(PauseMenuScript));
		car.rigidbody.velocity = new Vector3(0, 0, 12);
		Engine.Step();
		Assert.Equal("12", speed.text);
		// The pause button stops time, shows the menu background and its first texture, and hides
		// the speedometer and second camera. The speed text stays at 12 while the velocity changes
		// to 20.
		Race.Click(GameObject.Find("pauseButton"));
		Assert.True(menu.paused && menu.bg.enabled && menu.textures[0].enabled);
		Assert.False(menu.speedometer.enabled || menu.secondaryCam.enabled);
		Assert.Equal(0, Time.timeScale);
		car.rigidbody.velocity = new Vector3(0, 0, 20);
		Engine.Step();
		Assert.Equal("12", speed.text);
		// Escape resumes at time scale 1, and the next step shows the new speed, 20.
		Input.SetKey(KeyCode.Escape, true);
		Engine.Step();
		Assert.False(menu.paused);
		Assert.Equal(1, Time.timeScale);
		Engine.Step();
		Assert.Equal("20", speed.text);
		Assert.Empty(Debug.errors);
	}
}
