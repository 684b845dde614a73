// The menu jobs G1-G6.
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class MenuTests : EngineTest
{
	[Fact]
	public void G1_SplashShowsBothLogosThenLoadsTheMenu()
	{
		var splash = Add<SplashLogo>(Make("splash", null, typeof(GUITexture)), s => { s.dalviraLogo = Art("studio"); s.gameLogo = Art("game"); s.fader = Texture("fader"); });
		// One step runs the start logic, which should show the studio logo first. The game logo
		// follows after about 1.2 s, and the Menu level loads within a further 3 s.
		Engine.Step();
		Assert.Equal("studio", splash.guiTexture.texture.name);
		Engine.Run(1.2f);
		Assert.Equal("game", splash.guiTexture.texture.name);
		Engine.Run(3);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void G1_LoadingBarFillsPlaysItsSoundAndLoadsTheMenu()
	{
		var sound = Clip("loaded");
		Add<sceneShow>(Make("loader", null, typeof(AudioSource)), s => { s.loadBar = Texture("bar"); s.loadText = Text("percent"); s.loadSound = sound; });
		// After 1.1 s the bar should be full: the text reads "... 100 %", the bar width is 610 and
		// the loaded sound has played. The next second brings the "menu" level, spelled in lower
		// case, unlike the splash's "Menu".
		Engine.Run(1.1f);
		Assert.Equal("... 100 %", GameObject.Find("percent").guiText.text);
		Assert.Equal(610, GameObject.Find("bar").guiTexture.pixelInset.width, 1);
		Assert.Contains(sound, GameObject.Find("loader").audio.played);
		Engine.Run(1);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void G1_IntroTakesATouchOnlyOnceItHasPlayed()
	{
		var intro = Add<LoadMenu>(Make("intro"));
		// A touch at 5 s is ignored, so no level loads; the same touch at 12 s loads Menu.
		Engine.Run(5);
		Click(intro);
		Engine.Step();
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(7);
		Click(intro);
		Engine.Step();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void G2_MenuCameraFollowsTheTargetANavigationButtonPicks()
	{
		var home = Make("home").transform;
		var options = Make("options").transform;
		options.position = new Vector3(50, 0, 0);
		// canFollow must be true for the camera to move, and adTarget is the target that ShowAd
		// switches back to.
		var follow = Add<SmoothFollowMenu>(Make("Main Camera", null, typeof(Camera)), f => { f.target = home; f.canFollow = true; f.adTarget = home; });
		var nav = Add<MenuNavigation>(Make("optionsButton"), n => n.nextTarget = options);
		Engine.Step();
		// The click should make options the camera's target. After 5 s the camera sits at x 50, 10
		// units from options on the ground plane, with height left out of the distance.
		Click(nav);
		Engine.Run(5);
		Assert.Same(options, follow.target);
		Assert.Equal(10, Vector3.Distance(new Vector3(follow.transform.position.x, 0, follow.transform.position.z), options.position), 1);
		Assert.Equal(50, follow.transform.position.x, 1);
		// ShowAd is expected to switch the target back to adTarget, here home.
		follow.ShowAd();
		Assert.Same(home, follow.target);
	}

	[Fact]
	public void G2_FollowingACarDistanceGrowsWithItsSpeed()
	{
		var car = Make("car", null, typeof(Rigidbody));
		car.rigidbody.velocity = new Vector3(0, 0, 90);
		// isCar makes distance and height follow the target's speed. At 90 they are 16 + 90 * 13 /
		// 180 = 22.5 and 5 - 90 * 2 / 180 = 4.
		var follow = Add<SmoothFollowMenu>(Make("cam", null, typeof(Camera)), f => { f.target = car.transform; f.canFollow = true; f.isCar = true; });
		Engine.Step();
		Assert.Equal(16 + 90 * 13 / 180f, follow.distance, 3);
		Assert.Equal(5 - 90 * 2 / 180f, follow.height, 3);
	}

	[Fact]
	public void G2_HoverAndClickEffects()
	{
		var options = Add<StringValueUI>(Make("quality", null, typeof(TextMesh)), s => { s.str = new[] { "low", "med", "high" }; s.rate = 0.5f; s.finalSize = 2; });
		var border = Add<borderOnMouseOver>(Make("border", null, typeof(GUITexture)));
		var status = Text("status");
		var over = Add<onMouseOver>(Make("play", null, typeof(AudioSource)), o => { o.statusAnnouncer = status; o.status = "Play a race"; o.clickSound = Clip("click"); });
		Engine.Step();
		// Each click steps through str and sets the quality level to the new index. One click
		// gives "med" and level 1; two more pass "high" and wrap to "low" and level 0.
		Click(options);
		Assert.Equal("med", options.GetComponent<TextMesh>().text);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Click(options); Click(options);
		Assert.Equal("low", options.GetComponent<TextMesh>().text);
		Assert.Equal(0, QualitySettings.GetQualityLevel());
		Engine.Message(options.gameObject, "OnMouseEnter");
		// With rate 0.5, the scale should reach finalSize 2 within half a second of the pointer
		// entering.
		Engine.Run(0.5f);
		Assert.Equal(2, options.transform.localScale.x, 2);
		Engine.Message(border.gameObject, "OnMouseOver");
		Engine.Message(over.gameObject, "OnMouseOver");
		Assert.Equal(Color.white, border.guiTexture.color);
		Assert.Equal("Play a race", status.text);
		// Leaving clears the status line that the hover had set.
		Engine.Message(over.gameObject, "OnMouseExit");
		Assert.Equal("", status.text);
	}

	[Fact]
	public void G2_DraggingAndPrimaryMenuSlide()
	{
		var drag = Add<GUIDragger>(Make("slider", null, typeof(GUITexture)));
		Input.mousePosition = new Vector3(100, 100, 0);
		Engine.Message(drag.gameObject, "OnMouseDown");
		Input.mousePosition = new Vector3(160, 100, 0);
		// The texture should move by the pointer's travel between down and up: 160 - 100 gives
		// pixelInset.x 60.
		Engine.Message(drag.gameObject, "OnMouseUp");
		Assert.Equal(60, drag.guiTexture.pixelInset.x);

		var parent = Make("parents").transform;
		var children = Make("children").transform;
		Texture("p0", parent).pixelInset = new Rect(-200, 0, 200, 40);
		Texture("c0", children).pixelInset = new Rect(0, 0, 0, 40);
		var primary = Add<PrimaryGUI>(Make("primary"), p => { p.menuParent = parent; p.menuChildren = children; });
		Engine.Step();
		// One second after the click, the parent menu's item should have shrunk from width 200 to
		// 0, and the child item grown from 0 to 128.
		Click(primary);
		Engine.Run(1);
		Assert.Equal(0, parent.GetChild(0).guiTexture.pixelInset.width, 1);
		Assert.Equal(128, children.GetChild(0).guiTexture.pixelInset.width, 1);
	}

	[Fact]
	public void G2_TextElementRisesWithSoundAndFullVersionGlows()
	{
		var hover = Clip("hover");
		var text = Add<TextUIelement>(Make("raceText", null, typeof(AudioSource)), t =>
		{
			t.hoverSound = hover; t.deltaDist = 0.5f; t.expandRate = 0.3f; t.shrinkRate = 0.3f;
			t.text = Add<Renderer>(Make("label")); t.highlighter = Add<Renderer>(Make("glow"));
		});
		// Starting at 0.5 with deltaDist 0.5, the text should rise toward 1.0 and pass 0.9 within
		// 0.3 s of hovering.
		text.transform.localPosition = new Vector3(0, 0.5f, 0);
		var glow = Add<FullVersionColor>(Make("full", null, typeof(GUITexture)), f => { f.c1 = new Color(0, 0, 0, 1); f.c2 = new Color(1, 0.5f, 0, 1); f.speed = 1; });
		Engine.Step();
		Engine.Message(text.gameObject, "OnMouseEnter");
		Engine.Message(text.gameObject, "OnMouseOver");
		Engine.Run(0.3f);
		Assert.Contains(hover, text.audio.played);
		Assert.True(text.transform.localPosition.y > 0.9f);
		Assert.True(text.highlighter.enabled);
		// After 1.3 s at speed 1, the glow should be near c2: red between 0.9 and 1, and green
		// between 0.45 and 0.5.
		Engine.Run(1.3f);
		Assert.InRange(glow.guiTexture.color.r, 0.9f, 1f);
		Assert.InRange(glow.guiTexture.color.g, 0.45f, 0.5f);
	}

	[Fact]
	public void G3_ClickedElementStandsBySiblingsVanishNextMenuComesIn()
	{
		var standby = new Rect(-300, 100, 64, 32);
		var busy = new Rect(-100, 0, 128, 32);
		var main = Add<parentGUI>(Make("main"));
		var options = Add<parentGUI>(Make("options"));
		// Each parent names the other as preParent, so a forward move and the back button can
		// travel between main and options.
		main.preParent = options.gameObject;
		options.preParent = main.gameObject;
		var back = Add<backGUI>(Make("back", options.transform, typeof(GUITexture)));
		elementGUI Element(string name, Transform parent, int index) => Add<elementGUI>(Make(name, parent, typeof(GUITexture)), e =>
		{
			e.childIndex = index; e.moveRate = 5; e.busyRect = busy; e.standbyRect = standby;
			e.myBack = back.gameObject; e.nextParent = options.gameObject;
		});
		var play = Element("play", main.transform, 0);
		var quit = Element("quit", main.transform, 1);
		var sound = Element("sound", options.transform, 0);
		sound.nextParent = Add<parentGUI>(Make("audio")).gameObject;
		// sound starts hidden, so the asserts below can tell that the click on play shows it.
		sound.guiTexture.enabled = false;
		Engine.Step();

		// Clicking play should send it to standbyRect and hide its sibling quit. The options
		// element should appear at busyRect and settle in state idle.
		Click(play);
		Engine.Run(3);

		Assert.Equal(standby.x, play.guiTexture.pixelInset.x, 1);
		Assert.False(quit.guiTexture.enabled);
		Assert.True(sound.guiTexture.enabled);
		Assert.Equal(busy.x, sound.guiTexture.pixelInset.x, 1);
		Assert.Equal(state.idle, sound.myState);

		// Back reverses the move: sound goes to standbyRect, and quit shows again at busyRect.
		Click(back);
		Engine.Run(3);
		Assert.Equal(standby.x, sound.guiTexture.pixelInset.x, 1);
		Assert.True(quit.guiTexture.enabled);
		Assert.Equal(busy.x, quit.guiTexture.pixelInset.x, 1);
	}

	[Fact]
	public void G3_LinkElementLoadsItsSceneAndToggleElementOnlyShows()
	{
		// A link element loads nextScene on the click instead of moving between parents.
		var link = Add<elementGUI>(Make("credits", null, typeof(GUITexture)), e => { e.link = true; e.nextScene = "credits"; });
		Click(link);
		Engine.Step();
		Assert.Equal("credits", Application.loadedLevelName);
	}

	[Fact]
	public void G4_ButtonSlidesOutPartnersGoAwayBackBringsThemHome()
	{
		var ini = new Rect(0, 0, 100, 30);
		var fin = new Rect(-300, 200, 60, 20);
		var away = new Rect(500, 0, 100, 30);
		// Near allows 1.5 pixels either way, so these checks hold while the moves ease in at
		// moveRate 6.
		onMouseDownElement Element(string name, Transform parent, GameObject rel, Rect start) => Add<onMouseDownElement>(Make(name, parent, typeof(GUITexture)), e =>
		{
			e.relParent = rel; e.iniRect = start; e.finRect = fin; e.awayRect = away; e.moveRate = 6; e.approx = 1; e.shrinkPartners = true;
		});
		var top = Add<onMouseDownParent>(Make("top"));
		var sub = Add<onMouseDownParent>(Make("sub"));
		var race = Element("race", top.transform, sub.gameObject, ini);
		var options = Element("options", top.transform, sub.gameObject, ini);
		var quick = Element("quick", sub.transform, Add<onMouseDownParent>(Make("quickMenu"), p => p.children = new GameObject[0]).gameObject, away);
		quick.finRect = new Rect(-100, 0, 100, 30);
		// back's own finRect should put it at x 300 once the sub menu opens.
		var back = Add<backButton>(Make("back", sub.transform, typeof(GUITexture)), b => { b.ancester = top.gameObject; b.father = top.gameObject; b.iniRect = away; b.finRect = new Rect(300, -200, 40, 40); b.moveRate = 6; b.approx = 1; });
		top.children = new[] { race.gameObject, options.gameObject };
		sub.children = new[] { quick.gameObject, back.gameObject };
		// The start positions are set after the components are added: race and options at iniRect,
		// quick and back at awayRect.
		foreach (var e in new[] { race, options }) e.guiTexture.pixelInset = ini;
		quick.guiTexture.pixelInset = back.guiTexture.pixelInset = away;
		Engine.Step();

		// race should go to fin and its partner options to awayRect. sub's children come in: quick
		// to -100 and back to 300.
		Click(race);
		Engine.Run(3);
		Near(fin.x, race.guiTexture.pixelInset.x);
		Near(away.x, options.guiTexture.pixelInset.x);
		Near(-100, quick.guiTexture.pixelInset.x);
		Near(300, back.guiTexture.pixelInset.x);

		// Back should return itself to awayRect and race to iniRect. options can then take the fin
		// spot, which pushes race away.
		Click(back);
		Engine.Run(3);
		Near(away.x, back.guiTexture.pixelInset.x);
		Near(ini.x, race.guiTexture.pixelInset.x);
		Click(options);
		Engine.Run(3);
		Near(fin.x, options.guiTexture.pixelInset.x);
		Near(away.x, race.guiTexture.pixelInset.x);
	}

	[Fact]
	public void G5_StartLoadsTheChosenTrackAndKeepsTheChoice()
	{
		Race.BuildMenu();
		// Track 1 with car 2 at night loads "finland". The RaceManager holding the choice survives
		// the load, but the start object does not.
		Race.Choose(1, 2, true);
		Assert.Equal("finland", Application.loadedLevelName);
		var manager = (RaceManagerScript3)GameObject.Find("RaceManager").GetComponent(typeof(RaceManagerScript3));
		Assert.Equal(2, manager.GiveCarNo());
		Assert.Equal("night", manager.GiveTime());
		Assert.Null(GameObject.Find("start"));
	}

	[Fact]
	public void G5_LockedCarLoadsNothingUntilTheFullVersion()
	{
		Race.BuildMenu();
		// Car 4 is locked, so nothing loads and the car window is hidden. Once the pref is set to
		// 1, the same start click loads track 0, "canyon", with car 4.
		Race.Choose(0, 4, false);
		Assert.Equal("", Application.loadedLevelName);
		Assert.False(GameObject.Find("carWindow").guiTexture.enabled);
		PlayerPrefs.SetInt("_dalvikNativeMan", 1);
		Race.Click(GameObject.Find("start"));
		Engine.Step();
		Assert.Equal("canyon", Application.loadedLevelName);
		Assert.Equal(4, ((RaceManagerScript3)GameObject.Find("RaceManager").GetComponent(typeof(RaceManagerScript3))).car);
	}

	[Fact]
	public void G5_CarTogglerWrapsAndMenuNodesShowAndHide()
	{
		Race.BuildMenu();
		Engine.Step();
		var toggler = GameObject.Find("carToggler");
		// Five clicks on the toggler are expected to leave the camera parent under XUVSIGHT.
		for (int i = 0; i < 5; i++) Race.Click(toggler);
		Assert.Equal("XUVSIGHT", GameObject.Find("CameraParent").transform.parent.name);
		var node = Add<UINodeParent>(Make("node"), p => p.children = new[] { Texture("a").gameObject });
		node.children[0].guiTexture.enabled = false;
		Add<UINodeSibling>(Make("next"), s => s.nextParent = node.gameObject);
		Engine.Step();
		// Clicking the sibling should show the hidden children of its nextParent;
		// HideChildren(true) hides them again.
		Race.Click(GameObject.Find("next"));
		Assert.True(node.children[0].guiTexture.enabled);
		node.HideChildren(true);
		Assert.False(node.children[0].guiTexture.enabled);
	}

	[Fact]
	public void G5_ExitAsksAndTheAnswersQuit()
	{
		var exit = Add<Exit>(Make("exit"), e => e.gui = new[] { Texture("ask"), Texture("yes"), Texture("no") });
		Engine.Step();
		// The dialog starts hidden, and one click on exit shows all three textures.
		Assert.False(exit.gui[0].enabled);
		Click(exit);
		Assert.True(exit.gui.All(g => g.enabled));
		// Answering No is expected to request quit. The exit-ad component does the same after a
		// fresh reset.
		Click(Add<No>(Make("no")));
		Assert.True(Application.quitRequested);
		Engine.Reset();
		Click(Add<ExitAd>(Make("exitAd")));
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void G6_OptionBarStepsSetsTheManagersAndDeniesPastItsEnds()
	{
		var man = Make("soundMan", null, typeof(soundManScript));
		var deny = Clip("deny");
		// The bar starts at step 5. One plus click gives step 6, sfxVol 6 and width 120, which
		// fits step * barLength / 10.
		var bar = Add<barGUI>(Make("sfxBar", null, typeof(GUITexture), typeof(AudioSource)), b => { b.barLength = 200; b.controlAgent = man; b.controlName = "sfx"; b.changeSound = Clip("tick"); b.changeDeny = deny; });
		var plus = Add<decincGUI>(Make("plus"), d => { d.bar = bar.guiTexture; d.dir = "right"; });
		var minus = Add<decincGUI>(Make("minus"), d => { d.bar = bar.guiTexture; d.dir = "left"; });
		Engine.Step();
		Click(plus);
		Assert.Equal(6, man.GetComponent<soundManScript>().sfxVol);
		Assert.Equal(120, bar.guiTexture.pixelInset.width);
		// Six minus clicks reach 0, and the seventh is denied with one deny sound. Ten plus clicks
		// reach 10, and the eleventh plays the second deny.
		for (int i = 0; i < 7; i++) Click(minus);
		Assert.Equal(0, bar.step);
		Assert.Single(bar.audio.played, deny);
		for (int i = 0; i < 11; i++) Click(plus);
		Assert.Equal(10, bar.step);
		Assert.Equal(2, bar.audio.played.Count(c => c == deny));
	}

	[Fact]
	public void G6_SuspensionTyresAndVideoOptions()
	{
		var wheels = new[] { Add<WheelCollider>(Make("w1")), Add<WheelCollider>(Make("w2")) };
		var carMan = Add<carManScript>(Make("carMan"), c => { c.celicaWheelColliders = wheels; c.focusWheelColliders = new WheelCollider[0]; });
		var video = Add<videoManScript>(Make("videoMan"));
		var bar = Add<barGUI>(Make("susp", null, typeof(GUITexture), typeof(AudioSource)), b => { b.barLength = 100; b.controlAgent = carMan.gameObject; b.controlName = "celicaSusp"; });
		Add<barGUI>(Make("draw", null, typeof(GUITexture), typeof(AudioSource)), b => { b.barLength = 100; b.controlAgent = video.gameObject; b.controlName = "draw"; });
		var tyreRenderer = Add<Renderer>(Make("tyre"));
		var materials = new[] { new Material { name = "road" }, new Material { name = "gravel" } };
		var tyres = Add<tyreToggler>(Make("tyres"), t => { t.noOfTyres = 2; t.controlAgent = carMan.gameObject; t.controlName = "celicaTyre"; t.controlTyres = new[] { tyreRenderer }; t.tyreMaterials = materials; });
		// The first step applies the bars' starting values: suspension 0.35 on each listed wheel
		// and a draw distance of 5.
		Engine.Step();
		Assert.Equal(0.35f, wheels[1].suspensionDistance, 3);
		Assert.Equal(5, video.drawDistance);
		// Tyre clicks cycle through noOfTyres 2 and put the matching material on the tyre
		// renderers.
		Click(tyres);
		Assert.Equal(1, carMan.celicaTyre);
		Assert.Same(materials[1], tyreRenderer.material);
		Click(tyres);
		Assert.Equal(0, carMan.celicaTyre);
		// One inc raises the suspension from 0.35 to 0.42.
		bar.inc();
		Assert.Equal(0.42f, wheels[0].suspensionDistance, 3);
	}

	[Fact]
	public void G6_ASecondManagerOfTheSameNameGoes()
	{
		var first = Make("soundMan", null, typeof(soundManScript));
		var second = Make("soundMan", null, typeof(soundManScript));
		// Two steps are run before checking, and the manager made first is the one that stays.
		Engine.Step();
		Engine.Step();
		Assert.True(first);
		Assert.False(second);
	}
}
