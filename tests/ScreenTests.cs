/*
 * Tests the countdown, pause menu, camera and title scripts in a simulated scene. Each test builds
 * objects with Make and Hidden, advances the scene with Run for a number of seconds, then checks
 * text, Time.timeScale, which canvases are active, the loaded level or transforms. Keys added to
 * Input.Held count as held while frames run.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests : SceneTest {

	[Fact]
	public void TheCountdownShowsOneLessEachSecondAndEndsTheGameAtZero () {
		CountDown count = Make<CountDown> ("countdown");
		count.countdown = count.gameObject.AddComponent<Text> ();
		count.GameCanvas = new GameObject ("GameCanvas");
		count.overCanvas = Hidden ("overCanvas");
		// Starting from 2, the first frame shows 2. After 1.1 s it shows 1. Another 1.1 s reaches
		// 0, which stops time and swaps the game canvas for the over canvas.
		count.timer = 2;
		Run (0.02f);
		Assert.Equal ("Time Left:2", count.countdown.text);
		Run (1.1f);
		Assert.Equal ("Time Left:1", count.countdown.text);
		Assert.Equal (1, Time.timeScale);
		Run (1.1f);
		Assert.Equal ("Time Left:0", count.countdown.text);
		Assert.Equal (0, Time.timeScale);
		Assert.False (count.GameCanvas.activeSelf);
		Assert.True (count.overCanvas.activeSelf);
		// Running on past zero checks that the timer stays at 0 and does not go negative.
		Run (2);
		Assert.Equal (0, count.timer);
	}

	static PopMenu Menu () {
		PopMenu menu = Make<PopMenu> ("PopMenu");
		menu.GameCanvas = new GameObject ("GameCanvas");
		menu.MenuCanvas = Hidden ("MenuCanvas");
		return menu;
	}

	[Fact]
	public void EscapePausesAndResumeEventGoesBack () {
		PopMenu menu = Menu ();
		Input.Held.Add (KeyCode.Escape);
		Run (0.02f);
		Assert.Equal (0, Time.timeScale);
		Assert.False (menu.GameCanvas.activeSelf);
		Assert.True (menu.MenuCanvas.activeSelf);
		Input.Held.Clear ();
		menu.gameObject.SendMessage ("ResumeEvent");
		Assert.Equal (1, Time.timeScale);
		Assert.True (menu.GameCanvas.activeSelf);
		Assert.False (menu.MenuCanvas.activeSelf);
	}

	[Fact]
	public void EscapeWithSpaceHeldLeavesTimeRunning () {
		PopMenu menu = Menu ();
		Input.Held.Add (KeyCode.Escape);
		Input.Held.Add (KeyCode.Space);
		Run (0.02f);
		Assert.Equal (1, Time.timeScale);
		Assert.True (menu.MenuCanvas.activeSelf);
	}

	[Theory]
	[InlineData ("On_start", "tomb")]
	[InlineData ("replay", "FINALTEST1")]
	public void AMenuButtonLoadsItsLevelWithTimeRunning (string button, string level) {
		PopMenu menu = Menu ();
		Input.Held.Add (KeyCode.Escape);
		// Escape first sets timeScale to 0, so the check for 1 shows the button restores time as
		// it loads the level.
		Run (0.02f);
		menu.gameObject.SendMessage (button);
		Assert.Equal (level, Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData (1, 1.1f, 3.4f, -1)]
	[InlineData (2, 1.7f, 7, 3)]
	[InlineData (0, 9, 9, 9)]
	public void TheCameraFollowsTheGhostAsSelectCameraSays (int select, float x, float y, float z) {
		// The ghost sits at (1,2,3). Mode 1 expects an offset of (0.1,1.4,-4) and mode 2 an offset
		// of (0.7,5,0). Mode 0 expects the camera to take pos, (9,9,9).
		new GameObject ("ghost").transform.position = new Vector3 (1, 2, 3);
		MainPos camera = Make<MainPos> ("Main Camera");
		camera.SelectCamera = select;
		camera.pos = new Vector3 (9, 9, 9);
		Run (0.02f);
		Near (x, y, z, camera.transform.position);
	}

	[Fact]
	public void TheEndCameraSizeIsTenEveryFrame () {
		ChangeCameraSize size = Make<ChangeCameraSize> ("End Camera");
		size.m_OrthographicCamera = size.gameObject.AddComponent<Camera> ();
		Run (0.02f);
		Assert.Equal (10, size.m_OrthographicCamera.orthographicSize);
		// Setting the size to 5 shows that 10 is applied on every frame, not just once.
		size.m_OrthographicCamera.orthographicSize = 5;
		Run (0.02f);
		Assert.Equal (10, size.m_OrthographicCamera.orthographicSize);
	}

	[Fact]
	public void TheTitleTypesOutAsItFliesThroughTriggersOneToTen () {
		start title = Make<start> ("start");
		title.startText = title.gameObject.AddComponent<Text> ();
		startmove mover = Make<startmove> ("title");
		mover.speed = 2;
		mover.gameObject.AddComponent<BoxCollider> ();
		// The triggers sit at z = 1.5 through 10.5. At speed 2, each 0.5 s run moves the title one
		// unit, so it enters one more trigger per step. Ten steps leave it at z = 10.
		for (int i = 1; i <= 10; i++)
			Make<BoxCollider> (i.ToString (), 0, 0, i + 0.5f).isTrigger = true;
		// Each entry is the text expected after one more trigger. Some steps add a space together
		// with the next letter.
		string[] typed = { "Th", "The", "The L", "The La", "The Las", "The Last", "The Last W", "The Last Wi", "The Last Wis", "The Last Wish" };
		foreach (string text in typed) {
			Run (0.5f);
			Assert.Equal (text, title.startText.text);
		}
		Near (0, 0, 10, mover.transform.position);
	}
}
