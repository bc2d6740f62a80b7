/*
 * Checks the ghost's scripts: walking, potions picked into the slot and used with Space, the
 * flower and sphere that start the ending, and the bad and door contacts. Most tests place a
 * tagged unit box half a unit from the ghost, so the two overlap on the first step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : SceneTest {

	[Theory]
	[InlineData (KeyCode.W, 0, 1, -90, -180, 180)]
	[InlineData (KeyCode.S, 0, -1, -90, 0, 180)]
	[InlineData (KeyCode.A, -1, 0, -90, 90, 180)]
	[InlineData (KeyCode.D, 1, 0, -90, -90, 180)]
	public void WalkMovesSpeedUnitsASecondAndFacesThatWay (KeyCode key, float dx, float dz, float rx, float ry, float rz) {
		MainControl ghost = Ghost ();
		Input.Held.Add (key);
		Run (0.02f);
		Vector3 from = ghost.transform.position;
		// After one step y is already cos(1/3)/30, about 0.0315, because the ghost bobs; so only x
		// and z are compared over the next second.
		Assert.Equal (Mathf.Cos (1f / 3) / 30, from.y, 4);
		Run (1);
		Vector3 to = ghost.transform.position;
		// Speed 5 for one second moves 5 units along the key's axis.
		Assert.Equal (5 * dx, to.x - from.x, 2);
		Assert.Equal (5 * dz, to.z - from.z, 2);
		Assert.Equal (Quaternion.Euler (rx, ry, rz), ghost.transform.rotation);
	}

	[Fact]
	public void APickupIsDestroyedAndShownInTheSlotALaterOneReplacesIt () {
		MainControl ghost = Ghost ();
		ghost.obj1 = new Sprite { name = "red" };
		ghost.obj2 = new Sprite { name = "yellow" };
		Make<BoxCollider> ("red potion", 0, 0, 0.5f).gameObject.tag = "TestItem1";
		Run (0.02f);
		Assert.Null (GameObject.Find ("red potion"));
		Assert.Same (ghost.obj1, ghost.b_obj1.GetComponent<Image> ().sprite);
		Make<BoxCollider> ("yellow potion", 0, 0, 0.5f).gameObject.tag = "TestItem2";
		Run (0.02f);
		Assert.Null (GameObject.Find ("yellow potion"));
		Assert.Same (ghost.obj2, ghost.b_obj1.GetComponent<Image> ().sprite);
	}

	/// <summary>
	/// Gives the ghost a UseItem that shares its slot, and a camera; puts a sprite of that name in
	/// the slot unless the name is null; and holds Space for the next step.
	/// </summary>
	static UseItem Holding (string sprite) {
		MainControl ghost = Ghost ();
		UseItem use = ghost.gameObject.AddComponent<UseItem> ();
		use.b_obj1 = ghost.b_obj1;
		use.m_OrthographicCamera = Make<Camera> ("Main Camera");
		if (sprite != null)
			ghost.b_obj1.GetComponent<Image> ().sprite = new Sprite { name = sprite };
		Input.Held.Add (KeyCode.Space);
		return use;
	}

	[Theory]
	[InlineData ("bgdarkpotionred05", 10, 5)]
	[InlineData ("bgdarkpotionyellow05", 5, 10)]
	public void APotionIsUsedUpAndItsEffectEndsAfterFiveSeconds (string potion, float speed, float size) {
		UseItem use = Holding (potion);
		MainControl ghost = use.gameObject.GetComponent<MainControl> ();
		Run (0.02f);
		Input.Held.Clear ();
		Assert.Null (use.b_obj1.GetComponent<Image> ().sprite);
		Assert.Equal (speed, ghost.speed);
		Assert.Equal (size, use.m_OrthographicCamera.orthographicSize);
		// The potion is used at 0.02 s; at 4.92 s its effect still holds, and by 5.12 s speed and
		// camera size are both back at 5.
		Run (4.9f);
		Assert.Equal (speed, ghost.speed);
		Run (0.2f);
		Assert.Equal (5, ghost.speed);
		Assert.Equal (5, use.m_OrthographicCamera.orthographicSize);
	}

	[Theory]
	[InlineData (null, "NullReferenceException")]
	[InlineData ("bgdarkpotionblue05", "No game object called found")]
	public void AnEmptySlotOrAnotherSpriteIsOnlyLogged (string sprite, string logged) {
		UseItem use = Holding (sprite);
		// Debug.Log writes to the console in the stub, so swapping Console's writer captures what
		// the script logs.
		System.IO.StringWriter log = new System.IO.StringWriter ();
		System.Console.SetOut (log);
		Run (0.02f);
		Assert.Contains (logged, log.ToString ());
		Assert.Equal (5, use.gameObject.GetComponent<MainControl> ().speed);
	}

	[Fact]
	public void TheFlowerThenTheSphereShowTheEnding () {
		MainControl ghost = Ghost ();
		ghost.flower = Hidden ("flower shown");
		ghost.flower2 = Hidden ("flower2");
		ghost.arrow = Hidden ("arrow");
		// The sphere at z −0.5 and the flower at +0.5 both touch the ghost, but the hidden sphere
		// makes no contact until the flower's step shows it.
		ghost.sphere = Make<BoxCollider> ("sphere", 0, 0, -0.5f).gameObject;
		ghost.sphere.tag = "sphere";
		ghost.sphere.SetActive (false);
		Make<BoxCollider> ("flower", 0, 0, 0.5f).gameObject.tag = "flower";
		end end = Make<end> ("END");
		end.mainCamera = new GameObject ("Main Camera");
		end.GameCanvas = ghost.GameCanvas;
		end.endCamera = Hidden ("End Camera");
		end.shock = Hidden ("shock");
		end.girl = new GameObject ("girl");
		end.hand = new GameObject ("hand");
		end.Obj = Make<Transform> ("B", 10).gameObject;
		end.PathB = Make<Transform> ("PathB", 20).gameObject;
		end.ghost1 = new GameObject ("ghost1");
		end.ghost2 = Hidden ("ghost2");

		Run (0.02f);
		Assert.True (ghost.flower.activeSelf && ghost.arrow.activeSelf && ghost.sphere.activeSelf);
		Run (0.02f);
		Assert.Null (GameObject.Find ("sphere"));
		Assert.True (ghost.flower2.activeSelf && end.endCamera.activeSelf && end.ghost2.activeSelf && end.shock.activeSelf);
		Assert.False (ghost.flower.activeSelf || end.mainCamera.activeSelf || end.GameCanvas.activeSelf || end.ghost1.activeSelf || end.hand.activeSelf);
		// B stays at x 10 through 0.94 s, reaches 12 by 1.09 s with the shock gone and the girl
		// turned, and ends on PathB at 20.
		Run (0.9f);
		Near (10, 0, 0, end.Obj.transform.position);
		Run (0.15f);
		Near (12, 0, 0, end.Obj.transform.position);
		Assert.False (end.shock.activeSelf);
		Assert.Equal (Quaternion.Euler (0, -14, 0), end.girl.transform.rotation);
		Run (1);
		Near (20, 0, 0, end.Obj.transform.position);
	}

	[Fact]
	public void TouchingSomethingBadEndsTheGame () {
		MainControl ghost = Ghost ();
		Make<BoxCollider> ("spikes", 0, 0, 0.5f).gameObject.tag = "bad";
		Run (0.02f);
		// A bad contact stops time by setting timeScale to 0 and swaps the game canvas for the
		// game-over one.
		Assert.Equal (0, Time.timeScale);
		Assert.False (ghost.GameCanvas.activeSelf);
		Assert.True (ghost.overCanvas.activeSelf);
	}

	[Fact]
	public void TheDoorLoadsTheLevel () {
		Ghost ();
		Make<BoxCollider> ("door", 0, 0, 0.5f).gameObject.tag = "changeScene1";
		Run (0.02f);
		Assert.Equal ("FINALTEST1", Application.loadedLevelName);
	}
}
