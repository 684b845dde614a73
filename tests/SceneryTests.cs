// The jobs G15-G22: train progress, hints, hazards, wallpapers, screen-fit UI, scenery, records, links.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class SceneryTests : EngineTest
{
	[Fact]
	public void G15_TrainProgressShowsTheDistanceLeft()
	{
		Application.LoadLevel("canyon");
		Engine.Step();
		var train = Make("TRAIN");
		var head = Add<engine>(Make("engine", train.transform));
		// The head links to coach0 and coach0 links to coach1, forming a chain through next.
		var coaches = Enumerable.Range(0, 2).Select(i => Add<coach>(Make("coach" + i, train.transform))).ToArray();
		head.next = coaches[0].transform;
		coaches[0].next = coaches[1].transform;
		coaches[0].transform.position = new Vector3(0, 0, -100);
		coaches[1].transform.position = new Vector3(0, 0, -200);
		Text("TrainVal");
		var car = Make("player", null, typeof(nodeSearch));
		car.tag = "Player";
		// The car at z -190 lies 10 units from coach1 and 90 from coach0, so coach1 is expected as
		// its nearest node.
		car.transform.position = new Vector3(0, 0, -190);
		var bar = Add<distanceUIshow>(Make("progress", null, typeof(GUITexture)));
		Engine.Run(3.1f);
		Assert.Equal(55.6f, coaches[1].dist, 2);
		var search = car.GetComponent<nodeSearch>();
		Assert.Same(coaches[1].transform, search.nearestNode);
		// The car's distance left is expected to be coach1's distance less 2.78, which is 52.82.
		Assert.Equal(55.6f - 2.78f, search.distleft, 2);
		Assert.Equal("1 % ", GameObject.Find("TrainVal").guiText.text);
		// The bar scales 500 pixels by the share of 4384 already covered: 500 × (4384 − 52.82) /
		// 4384 ≈ 493.98.
		Assert.Equal(500 * (4384 - search.distleft) / 4384, bar.guiTexture.pixelInset.width, 2);
		Assert.Empty(Debug.errors);
	}

	[Fact]
	public void G15_RankersOrderCandidatesByDistanceLeft()
	{
		// Three slots for three candidates; an unset distance reads 100000, as the final assertion
		// shows for a.
		var ranks = Add<ranker2>(Make("ranks"), r => { r.candidateNames = new string[3]; r.candidateDist = new float[3]; });
		Engine.Step();
		foreach (var name in new[] { "a", "b", "c" }) ranks.RegisterCandidates(name);
		ranks.UpdateCandidates("b", 50);
		ranks.UpdateCandidates("c", 20);
		// b at 50 and c at 20 sort as c, b, then the unranked a; lowering b to 10 then moves it
		// ahead of c.
		Assert.Equal(new[] { "c", "b", "a" }, ranks.candidateNames);
		ranks.UpdateCandidates("b", 10);
		Assert.Equal(new[] { "b", "c", "a" }, ranks.candidateNames);
		Assert.Equal(new[] { 10f, 20f, 100000f }, ranks.candidateDist);

		var ranking = Add<ranker>(Make("ranking"), r => { r.sortedCandDist = new float[3]; });
		foreach (var d in new[] { 30f, 20f, 10f })
		{
			var c = Make("cand" + d, null, typeof(nodeSearch));
			c.tag = "candidate";
			// Disabled so that its own update leaves the preset distance left untouched for the
			// ranker to read.
			c.GetComponent<nodeSearch>().enabled = false;
			c.GetComponent<nodeSearch>().distleft = d;
		}
		Engine.Run(1.1f);
		// Distances set as 30, 20 and 10 come back sorted ascending.
		Assert.Equal(new[] { 10f, 20f, 30f }, ranking.sortedCandDist);
	}

	[Fact]
	public void G16_HintShowsOnceThenCollapsesAndSlowMotionPasses()
	{
		var view = Add<wayViewScript>(Make("way", null, typeof(GUITexture)), w => { w.leftTex = Art("left"); w.rightTex = Art("right"); w.smartScale = new Rect(0, 0, 0.1f, 0.1f); });
		view.guiTexture.pixelInset = new Rect(0, 0, 80, 48);
		var teller = Add<wayTeller>(Make("hint"), t => { t.wayDir = 2; t.wayView = view.gameObject; });
		// The car's name and its three children matter: the slow-motion trigger later reparents
		// part2 to the camera point.
		var car = Make("XUV(Clone)", null, typeof(BoxCollider), typeof(slowMoCar));
		for (int i = 0; i < 3; i++) Make("part" + i, car.transform);
		Engine.Step();
		Engine.Message(teller.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Assert.Equal("right", view.guiTexture.texture.name);
		teller.wayDir = 1;
		Engine.Message(teller.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		// A second trigger with a different direction keeps the first hint, so the hint is shown
		// only once.
		Assert.Equal("right", view.guiTexture.texture.name);
		Engine.Run(1.5f);
		Assert.Null(view.guiTexture.texture);
		// After 1.5 s the texture is cleared and the inset width is back at its original 80
		// pixels.
		Assert.Equal(80, view.guiTexture.pixelInset.width, 1);

		car.tag = "Player";
		var point = Make("camPoint").transform;
		point.position = new Vector3(3, 4, 5);
		var slow = Add<slowmoScript>(Make("slowmo"), s => s.camPoint = point);
		Engine.Message(slow.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Assert.Equal(0.3f, Time.timeScale);
		Assert.Same(point, GameObject.Find("part2").transform.parent);
		Engine.Run(9);
		// The time scale stays at 0.3 through 9 s and is back at 1 after 1.1 s more.
		Assert.Equal(0.3f, Time.timeScale);
		Engine.Run(1.1f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void G17_PainfulCubeWearsHealthDownToTheNextLevel()
	{
		var car = Make("car", null, typeof(healthScript), typeof(BoxCollider));
		car.tag = "Player";
		var cube = Add<painfullCube>(Make("cube"));
		Engine.Step();
		// Nine hits leave HEALTH at 10 with no level loaded; the tenth hit stores 10 under
		// "enterd" and loads "abcnext".
		for (int i = 0; i < 9; i++) Engine.Message(cube.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Engine.Step();
		Assert.Equal(10, healthScript.HEALTH);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Message(cube.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		Engine.Step();
		Assert.Equal(10, PlayerPrefs.GetInt("enterd"));
		Assert.Equal("abcnext", Application.loadedLevelName);
		Add<welcomer>(Make("welcome"));
		Engine.Step();
	}

	[Fact]
	public void G17_CollisionsDestroyBySpeedOrTimerAndPlayTheirSound()
	{
		var car = Make("car", null, typeof(Rigidbody));
		car.tag = "Player";
		car.rigidbody.velocity = new Vector3(0, 0, 15);
		var rock = Add<destroyObjectOnColl>(Make("rock"), d => { d.basis = "speed"; d.basisSpeed = 20; });
		// The collision's relative velocity stays at 15 in both messages. Only the car's rigidbody
		// velocity changes, from 15 to 25, crossing the threshold of 20, and only the second
		// message destroys the car.
		var hit = new Collision { gameObject = car, relativeVelocity = new Vector3(0, 0, 15) };
		Engine.Message(rock.gameObject, "OnCollisionEnter", hit);
		Engine.Step();
		// Destroyed objects convert to false, so this asserts that the car still exists.
		Assert.True(car);
		car.rigidbody.velocity = new Vector3(0, 0, 25);
		Engine.Message(rock.gameObject, "OnCollisionEnter", hit);
		Engine.Step();
		Assert.False(car);

		var other = Make("other");
		other.tag = "Player";
		var crate = Add<destroyObjectOnColl>(Make("crate"), d => { d.basis = "timer"; d.basisTimer = 1; });
		Engine.Message(crate.gameObject, "OnCollisionEnter", new Collision { gameObject = other });
		// With a 1 s timer the crate survives 0.5 s and is gone after 1.1 s.
		Engine.Run(0.5f);
		Assert.True(crate);
		Engine.Run(0.6f);
		Assert.False(crate);

		var bang = Clip("bang", 1);
		var fence = Add<FXonColliison>(Make("fence", null, typeof(AudioSource)), f => { f.SFX = bang; f.noiseConstant = 0.02f; f.minNoiseRelativeVelocity = 5; f.minNoiseMagnitude = 0.1f; f.particleType = "staticObj"; });
		Engine.Step();
		Engine.Message(fence.gameObject, "OnCollisionEnter", new Collision { gameObject = other, relativeVelocity = new Vector3(0, 0, 20) });
		// A volume of 0.4 equals the relative speed of 20 × the noise constant of 0.02.
		Assert.Equal(0.4f, fence.audio.volume, 3);
		Assert.True(fence.playing);
		Engine.Message(fence.gameObject, "OnCollisionEnter", new Collision { gameObject = other, relativeVelocity = new Vector3(0, 0, 2) });
		// A relative speed of 2 is below the minimum of 5, so the clip has still been played only
		// once.
		Assert.Single(fence.audio.played);
		Engine.Run(1.1f);
		// The bang clip is 1 s long, so it has stopped after 1.1 s.
		Assert.False(fence.playing);
	}

	[Fact]
	public void G17_LayerChangeLightsTheNextClusterAndDimsThePrevious()
	{
		var next = Add<implementLayerChange>(Make("next"));
		var pre = Add<implementLayerChange>(Make("pre"));
		var lamp = Make("lamp", next.transform);
		var oldLamp = Make("oldLamp", pre.transform);
		oldLamp.layer = 10;
		var gate = Add<callLayerChange>(Make("gate"), c => { c.nextCluster = next.transform; c.preCluster = pre.transform; });
		var car = Make("car", null, typeof(BoxCollider));
		car.tag = "Player";
		Engine.Message(gate.gameObject, "OnTriggerEnter", car.GetComponent<Collider>());
		// lamp, a child of next, moves to layer 10, and oldLamp, a child of pre, drops from 10 to
		// 0.
		Assert.Equal(10, lamp.layer);
		Assert.Equal(0, oldLamp.layer);
	}

	[Fact]
	public void G18_WallpaperScreenCapturesAndChangesWallpapers()
	{
		var note = Add<screenCaptureForUser>(Make("note", null, typeof(GUIText), typeof(GUITexture)));
		var display = Add<screenCaptureForUser>(Make("display", null, typeof(GUITexture)), s => s.wallpapers = new[] { Art("w0"), Art("w1"), Art("w2") });
		var others = new[] { Text("title").gameObject, Texture("arrow").gameObject };
		var capture = Add<screenCaptureForUser>(Make("capture", null, typeof(GUITexture)), s => { s.isCaptureButton = true; s.others = others; s.notification = note.guiText; });
		capture.guiTexture.pixelInset = new Rect(-50, -50, 100, 100);
		var left = Add<screenCaptureForUser>(Make("left", null, typeof(GUITexture)), s => { s.dir = "l"; s.display = display.guiTexture; });
		left.guiTexture.pixelInset = new Rect(-400, -50, 100, 100);
		Engine.Step();
		// The touch at (400, 240) is expected to hit the capture button; the later one at (50,
		// 240) falls inside the left arrow's inset, which starts at -400.
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(400, 240) } };
		Engine.Step();
		Assert.Single(Application.screenshots);
		Assert.Matches(@"^XProWallpaper\d+\.png$", Application.screenshots[0]);
		Assert.Equal(Application.screenshots[0] + " SAVED TO PHONE", note.guiText.text);
		// The title and the arrow must be enabled again once the capture is done.
		Assert.True(others[0].guiText.enabled && others[1].guiTexture.enabled);
		Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(50, 240) } };
		Engine.Step();
		// Going left from w0 wraps round to w2; two moves right then give w0 and then w1.
		Assert.Equal("w2", display.guiTexture.texture.name);
		display.ChangeWallpaper("r");
		display.ChangeWallpaper("r");
		Assert.Equal("w1", display.guiTexture.texture.name);

		var back = Add<BackToMenu>(Make("back", null, typeof(GUITexture)), b => b.gotoMenu = true);
		back.guiTexture.pixelInset = new Rect(-400, -50, 100, 100);
		Add<screenshotTEst>(Make("shot"));
		// Input.touches still holds the (50, 240) touch, and the back button shares the left
		// arrow's inset, so this step presses it.
		Engine.Step();
		Assert.Equal("NewMenu", Application.loadedLevelName);
		Assert.Contains("ss.png", Application.screenshots);
	}

	[Fact]
	public void G18_WallpaperFaderWrapsAndTheBackgroundScrolls()
	{
		var board = Texture("board");
		var fader = Add<UIWallpaperFader>(Make("fader", null, typeof(GUITexture)), f => { f.constBoard = board; f.textureSet = Enumerable.Range(0, 8).Select(i => Art("t" + i)).ToArray(); });
		var scroller = Add<menuBGscroller>(Make("bg", null, typeof(GUITexture)), m => m.timeReq = 10);
		Engine.Step();
		int first = fader.currentIndex;
		Engine.Run(7.1f);
		// Each change of texture moves the index forward by one modulo 8 and leaves the board
		// showing the previous texture.
		Assert.Equal((first + 1) % 8, fader.currentIndex);
		Assert.Equal("t" + first, board.texture.name);
		Engine.Run(4);
		Assert.Equal((first + 2) % 8, fader.currentIndex);
		Assert.True(fader.guiTexture.color.a > 0);
		Engine.Run(5);
		// After about 16 s of scrolling, the inset offset stays within 160 by 96 pixels of (-400,
		// -240).
		Assert.InRange(scroller.guiTexture.pixelInset.x, -400 - 160, -400);
		Assert.InRange(scroller.guiTexture.pixelInset.y, -240 - 96, -240);
	}

	[Fact]
	public void G19_ScreenFitAndAnimatedInterface()
	{
		Screen.width = 1000; Screen.height = 500;
		var tex = Add<UITextureResizer>(Make("panel", null, typeof(GUITexture)), u => u.smartScale = new Rect(0.1f, 0.2f, 0.5f, 0.25f));
		var text = Add<UITextResizer>(Make("label", null, typeof(GUIText)), u => { u.smartScale = new Vector2(0.2f, -0.4f); u.linearScale = 0.05f; u.textColor = Color.black; });
		var cursor = Add<customCursor>(Make("cursor"), c => c.yourCursor = Art("cursor"));
		var fps = Add<FPS>(Make("fps", null, typeof(GUIText)));
		var dirt = Add<UIFlyingDirt>(Make("dirt", null, typeof(GUITexture)), d => { d.leader = true; d.rate = 2; });
		var cloud = Add<MovingCloudScript>(Make("cloud", null, typeof(GUITexture)), c => { c.start = -100; c.end = 100; c.dir = 1; c.speed = 20; });
		Input.mousePosition = new Vector3(300, 100, 0);
		Engine.Run(0.6f);
		// On a 1000 × 500 screen the expected rect has width 0.5 × 1000 = 500 and height 0.25 ×
		// 500 = 125, with x at 0.1 × 1000 − 500 = −400 and y at 0.2 × 500 − 250 = −150.
		Assert.Equal(new Rect(-400, -150, 500, 125).ToString(), tex.guiTexture.pixelInset.ToString());
		Assert.Equal(new Vector2(100, -100), text.guiText.pixelOffset);
		Assert.Equal(50, text.guiText.fontSize);
		Assert.False(Screen.showCursor);
		// The mouse at (300, 100) gives a 16-pixel cursor rect at x 300 − 8 = 292 and y 500 − 100
		// − 8 = 392, with y counted from the top of the 500-pixel screen.
		Assert.Equal(new Rect(292, 392, 16, 16).ToString(), GUI.drawn.Single().rect.ToString());
		Assert.Equal("50.00", fps.guiText.text);
		// The leading dirt is expected at −500 + 500 × 0.6 = −200 after 0.6 s.
		Assert.Equal(-500 + 500 * 0.6f, dirt.guiTexture.pixelInset.x, 0);
		Assert.InRange(cloud.guiTexture.pixelInset.x, -100, -60);
	}

	[Fact]
	public void G19_DotsAndWindowsMoveBetweenTheirPoints()
	{
		var dot = Texture("dot");
		// Two cells are linked to each other; the mover starts at cell 1 and is expected to head
		// for cell 0.
		var cells = new[] { new DotCell { location = new Vector2(0, 0), links = new[] { 1 }, globalIndex = 0 }, new DotCell { location = new Vector2(30, 40), links = new[] { 0 }, globalIndex = 1 } };
		var mover = Add<MovingDotScript>(Make("dots"), m => { m.worldDots = cells; m.iniPoint = 1; m.dot = dot; m.speed = 10; });
		var line = Add<DottedLineScript>(Make("line", null, typeof(GUITexture)), d => d.speed = 2);
		line.guiTexture.pixelInset = new Rect(-300, 0, 10, 2);
		var names = Make("trackName", null, typeof(TextMesh));
		var window = Add<imgWindowUIelement>(Make("window", null, typeof(Renderer)), w =>
		{
			w.grp1 = new[] { Art("a0"), Art("a1"), Art("a2") }; w.grp2 = new[] { Art("b0"), Art("b1"), Art("b2") }; w.grp3 = new[] { Art("c0"), Art("c1"), Art("c2") };
			w.names = new[] { "Canyon", "Forest", "Norway" }; w.nameUI = names; w.currentImages = new Texture2D[3];
		});
		Engine.Run(0.07f);
		Assert.Equal(new Vector2(30, 40), (Vector2)new Vector3(dot.pixelInset.x, dot.pixelInset.y));
		Assert.Same(cells[0], mover.movingTo);
		Assert.InRange(line.randomPosition, -400, -200);
		window.Previous();
		// Previous from the first entry wraps round to the third name, Norway, together with the c
		// images.
		Assert.Equal("Norway", names.GetComponent<TextMesh>().text);
		Assert.StartsWith("a", window.renderer.material.mainTexture.name);
		Assert.All(window.currentImages, t => Assert.StartsWith("c", t.name));
		window.Next();
		Assert.Equal(0, window.Report());
	}

	[Fact]
	public void G20_SceneryTurnsCollidersAreAddedAndCamerasFollow()
	{
		var rotor = Add<rotorScript>(Make("rotor"), r => { r.axis = "y"; r.speed = 2; });
		var spin = Add<Rotate>(Make("spin"));
		var trees = Add<boxColliderAdder>(Make("trees"), b => { b.addCollider = true; b.addMat = true; b.mat = new PhysicMaterial { name = "bark" }; });
		Make("tree1", trees.transform); Make("tree2", trees.transform);
		var trunks = Add<trunkCollider>(Make("trunks"), t => t.rescale = true);
		Add<CapsuleCollider>(Make("trunk", trunks.transform));
		var culler = Add<rangeCuller>(Make("cam", null, typeof(Camera)), r => { r.lowRange = 50; r.treeCull = 200; });
		var car = Make("car", null, typeof(Rigidbody));
		car.rigidbody.velocity = new Vector3(0, 0, 90);
		var fov = Add<FOVController>(Make("view", null, typeof(Camera)), f => { f.leastFOV = 60; f.maxFOV = 80; f.car = car.rigidbody; f.sun = Add<Light>(Make("sun")); });
		Add<SmoothFollowMenu>(fov.gameObject, s => s.target = car.transform);
		var target = Make("target").transform;
		target.position = new Vector3(10, 0, 0);
		var look = Add<LookAtMe>(Make("looker"), l => l.target = target);
		var b = Add<pointScript>(Make("b"), p => p.nextMoveSpeed = 0.05f).transform;
		b.position = new Vector3(0, 0, 1);
		var a = Add<pointScript>(Make("a"), p => { p.next = b; p.nextMoveSpeed = 0.05f; });
		b.GetComponent<pointScript>().next = a.transform;
		var curve = Add<carCurveScript>(Make("curver"), c => { c.nextPoint = a.transform; c.moveSpeed = 1; c.turnSpeed = 1; });
		Engine.Run(1);
		// The rotor reaches 100 degrees after 1 s with axis y and speed 2.
		Assert.Equal(100, rotor.transform.eulerAngles.y, 1);
		Assert.Equal(75, spin.transform.eulerAngles.y, 1);
		// Seen from the origin, the target at (10, 0, 0) gives a yaw of 90 degrees.
		Assert.Equal(90, look.transform.eulerAngles.y, 1);
		// The curve takes on the 0.05 move speed of point a in place of its own speed of 1.
		Assert.Equal(0.05f, curve.moveSpeed);
		Assert.InRange(curve.transform.position.z, 0, 1);
		// Layers 8, 9 and 10 get lowRange 50, then 0, then treeCull 200.
		Assert.Equal(new[] { 50f, 0, 200 }, culler.camera.layerCullDistances.Skip(8).Take(3));
		Assert.Equal(4 / 3f, trunks.transform.GetChild(0).GetComponent<CapsuleCollider>().height, 3);
		Engine.Run(10);
		Assert.Equal("bark", trees.transform.GetChild(1).GetComponent<BoxCollider>().material.name);
		// At a speed of 90 the view settles at 70, between the least of 60 and the most of 80
		// degrees.
		Assert.Equal(70, fov.camera.fieldOfView, 2);
	}

	[Fact]
	public void G20_TagFollowsItsPointFlyCameraAndMeshAtlases()
	{
		var cam = Add<GUItag>(Make("tagCam", null, typeof(Camera)), g => { g.globalPoint = Make("gun").transform; g.gun = Texture("gunIcon"); });
		cam.globalPoint.position = new Vector3(0, 0, 10);
		var fly = Add<FlyCameraScript>(Make("fly"), f => f.speed = 0.5f);
		var quad = Add<uvEdit>(Make("quad", null, typeof(MeshFilter)), u => { u.ulX = 0.25f; u.ulY = 0.75f; u.lrX = 0.5f; u.lrY = 0.5f; });
		quad.GetComponent<MeshFilter>().mesh.vertices = new Vector3[4];
		var spinner = Add<UVrotate>(Make("spinner", null, typeof(MeshFilter)), u => u.theeta = 90);
		spinner.GetComponent<MeshFilter>().mesh.vertices = new[] { new Vector3(0, 0), new Vector3(2, 0), new Vector3(2, 2), new Vector3(0, 2) };
		var gizmo = Add<drawTrainGizmo>(Make("trainIcon"));
		var track = Add<TrackRotator>(Make("track", null, typeof(Animation)), t => { t.intro = new AnimationClip { name = "intro" }; t.newParent = Make("pivot").transform; });
		var sky = Add<SimpleRotation>(Make("sky"), r => r.rotationVector = new Vector3(0, 10, 0));
		var forest = Make("forest");
		var tree = Make("tree", forest.transform);
		tree.transform.rotation = new Quaternion(0.2f, 0, 0, 0.98f);
		Add<treeRotator>(forest);
		var locked = Add<LookAtMeLock>(Make("locked"), l => l.target = cam.globalPoint);
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 4) } };
		Engine.Step();
		Input.touches = new Touch[0];
		Assert.Equal(new Rect(0, 0, 0, 0).ToString(), cam.gun.pixelInset.ToString());
		Assert.Equal(2, fly.transform.position.z, 3);
		// A move of (10, 4) at speed 0.5 gives a yaw of 10 × 0.5 = 5 and a forward move of 4 × 0.5
		// = 2.
		Assert.Equal(5, fly.transform.eulerAngles.y, 2);
		Engine.Run(2.1f);
		// uv[0] pairs ulX 0.25 with lrY 0.5.
		Assert.Equal(new Vector2(0.25f, 0.5f), quad.GetComponent<MeshFilter>().mesh.uv[0]);
		// CM is the centre of the 2 × 2 square; after the 90-degree turn, vertex 1, which starts
		// at (2, 0), is expected at the origin.
		Assert.Equal(new Vector2(1, 1), spinner.CM);
		Near(0, spinner.dvertices[1].x, 0.001f);
		Near(0, spinner.dvertices[1].y, 0.001f);
		Assert.Equal("intro", track.animation.clip.name);
		track.isRotating = true;
		Engine.Run(1);
		// After one second of rotation the pivot's yaw reads 310.
		Assert.Equal(310, track.newParent.eulerAngles.y, 1);
		Assert.Equal(Time.frameCount * 0.2f / 1.01f, sky.transform.eulerAngles.y, 1);
		Assert.InRange(tree.transform.rotation.x, 0.15f, 0.25f);
		// The target at (0, 0, 10) lies straight ahead, so the yaw stays at 0.
		Assert.Equal(0, locked.transform.eulerAngles.y, 1);
		Engine.Message(gizmo.gameObject, "OnDrawGizmos");
		Assert.Equal("red.jpg", Gizmos.icons.Single().name);
	}

	[Fact]
	public void G21_PlayerRecordsAreCountedAndNamed()
	{
		var counter = Text("count");
		Add<playerPrefsExperiment>(Make("prefs"), p => p.debugg = counter);
		Engine.Step();
		// The first instance reports "first time" and the second reports "2 time", so the count
		// carries over between them.
		Assert.Equal("first time", counter.text);
		Add<playerPrefsExperiment>(Make("prefs2"), p => p.debugg = counter);
		Engine.Step();
		Assert.Equal("2 time", counter.text);

		var field = Add<nameField>(Make("name"));
		Add<welcomerScript>(Make("welcome"));
		Add<frameRateSetterScript>(Make("rate"));
		Make("GUItex", null, typeof(GUITexture));
		Add<loadAssetAtPath>(Make("loader"));
		// Five backspaces followed by "!" are expected to leave "Hello !".
		Input.inputString = "\b\b\b\b\b!";
		Engine.Step();
		Assert.Equal("Hello !", field.pName);
		Assert.Equal(-1, Application.targetFrameRate);
		Engine.Run(3.1f);
		Assert.Equal("machineGunGui", GameObject.Find("GUItex").guiTexture.texture.name);
		// splash is added to the engine's level list before the name entry, which is expected to
		// load it.
		Engine.levels.Add("splash");
		Click(Add<nameEnterer>(Make("enter"), e => e.nameTXT = field.transform));
		Engine.Run(2.1f);
		Assert.Equal("splash", Application.loadedLevelName);
		// Console output is captured to check that the welcomer prints "welcome" followed by the
		// stored name.
		var stdout = Console.Out;
		var log = new StringWriter();
		Console.SetOut(log);
		Add<welcomerScript>(Make("welcome"));
		Engine.Step();
		Console.SetOut(stdout);
		Assert.Contains("welcomeHello !", log.ToString());
	}

	[Fact]
	public void G22_LinksOpenAndSharingReachesTheFacebookStandIn()
	{
		var facebook = Add<FacebookSingletons>(Make("Singletons"));
		Click(Add<FBLinker>(Make("post"), f => f.type = 1));
		Click(Add<FBLinker>(Make("feed"), f => { f.type = 2; f.feedmsg = "I won the rally"; }));
		Click(Add<FBLinker>(Make("invite"), f => f.type = 3));
		// There is one recorded call per linker type, and the feed message closes the second one.
		Assert.Equal(3, facebook.said.Count);
		Assert.EndsWith("I won the rally", facebook.said[1]);
		Click(Add<openFacebook>(Make("like"), o => o.link = "http://social.example/page"));
		Click(Add<rateUS>(Make("rate")));
		// The like link and the rate link open in click order.
		Assert.Equal(new[] { "http://social.example/page", "http://rate.example/app" }, Application.openedURLs);
		Assert.Empty(Debug.errors);
	}
}
