// The menu jobs G1-G6.
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void G3_ClickedElementStandsBySiblingsVanishNextMenuComesIn()
	{
		var standby = new Rect(-300, 100, 64, 32);
		var busy = new Rect(-100, 0, 128, 32);
		var main = Add<parentGUI>(Make("main"));
		var options = Add<parentGUI>(Make("options"));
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
		sound.guiTexture.enabled = false;
		Engine.Step();

		Click(play);
		Engine.Run(3);

		Assert.Equal(standby.x, play.guiTexture.pixelInset.x, 1);
		Assert.False(quit.guiTexture.enabled);
		Assert.True(sound.guiTexture.enabled);
		Assert.Equal(busy.x, sound.guiTexture.pixelInset.x, 1);
		Assert.Equal(state.idle, sound.myState);
	}
}
