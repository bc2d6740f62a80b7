// The host's part, which the engine and its scenes do in the game: lays out each level in code,
// holds the keys a player types, steps frames of 0.02 s and prints what a player would see.
// Commands, one a line: keys joined by + and a count of frames ("W 25", "Escape+Space 1"),
// "wait N" for N frames with no key, and "click NAME" for a menu button (ResumeEvent, On_start, replay).
using System;
using System.Collections.Generic;
using Parabox.Road;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	static readonly string[] Shown = { "Audio", "Clergyman", "turret", "boll(Clone)", "sphere", "B", "Obj", "girl1", "girl2", "title", "lantern" };

	static void Main () {
		// Set before the first load so that this load and every later LoadLevel a script makes
		// build their objects through Level.
		Application.levelLoader = Level;
		Application.LoadLevel ("FINALTEST1");
		// Made after the first load, because LoadLevel destroys every object not yet marked kept.
		Make ("Audio", 0, -10).AddComponent<Audio> ();
		// Prints the starting scene before any frame has run, so no script has had its Awake or
		// Start yet.
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// Empty entries are dropped so that extra spaces do not shift the words; a blank line
			// leaves words empty, and words[0] then throws IndexOutOfRangeException, which the
			// catch below turns into the usage line.
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				if (words[0] == "click") {
					// Find sees only active, undestroyed objects; SendMessage calls the named
					// method on each script of the PopMenu, and a name none of them has calls
					// nothing.
					GameObject menu = GameObject.Find ("PopMenu");
					if (menu != null)
						menu.SendMessage (words[1]);
				} else {
					// A missing count throws IndexOutOfRangeException and a non-number throws
					// FormatException; "wait 10" skips the keys and steps 10 frames with none
					// held.
					int frames = int.Parse (words[1]);
					// Keys parse ignoring case, so "w+d" holds W and D; an unknown key throws
					// ArgumentException, and keys parsed before it are already in Held.
					if (words[0] != "wait")
						foreach (string key in words[0].Split ('+'))
							Input.Held.Add (Enum.Parse<KeyCode> (key, true));
					// Each frame is 0.02 s, so "W 25" holds W for half a second.
					for (int i = 0; i < frames; i++)
						Engine.Step (0.02f);
					// Released after the command's frames, so each line holds its keys only for
					// its own count.
					Input.Held.Clear ();
				}
			} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
				Console.WriteLine ("type keys and frames (W 25, W+D 10), wait N, or click NAME");
				// Keys added before a bad one are dropped here too; continue skips Show.
				Input.Held.Clear ();
				continue;
			}
			Show ();
		}
	}

	// An object standing on whatever lies below (x, z), raised by lift.
	static GameObject Make (string name, float x, float z, float lift = 0f, string tag = "Untagged", bool box = false) {
		GameObject g = new GameObject (name);
		g.tag = tag;
		// The point is taken at height 0 on x–z and handed to GroundHeight, which gives the top of
		// a collider above or below it; lift is then added on top of that.
		g.transform.position = RoadUtils.GroundHeight (new Vector2 (x, z).ToVector3Y (0)) + Vector3.up * lift;
		if (box)
			g.AddComponent<BoxCollider> ();
		return g;
	}

	/// <summary>
	/// Inactive from the start, so its scripts do not run, its box touches nothing and Find skips
	/// it until a script shows it.
	/// </summary>
	static GameObject Hidden (string name) {
		GameObject g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	static void Level (string name) {
		// Levels g and end hold only the glide of Obj toward PathB five units along x, plus a
		// photo in g; every other name builds the main level below.
		if (name == "g" || name == "end") {
			GameObject obj = Make ("Obj", 0, 0), pathB = Make ("PathB", 5, 0);
			if (name == "g") {
				phot glide = obj.AddComponent<phot> ();
				glide.Obj = obj;
				glide.PathB = pathB;
				Make ("photo", 0, 3).AddComponent<photo> ();
			} else {
				over glide = obj.AddComponent<over> ();
				glide.Obj = obj;
				glide.PathB = pathB;
			}
			return;
		}
		// Made before any Make call below so that GroundHeight finds it under each of them; at 200
		// units wide it spans x and z from −100 to 100.
		GameObject ground = new GameObject ("ground");
		ground.transform.position = new Vector3 (0, -0.5f, 0);
		ground.AddComponent<BoxCollider> ().size = new Vector3 (200, 1, 200);

		// GameCanvas starts active while the overCanvas and MenuCanvas wait hidden; Show reports
		// each active object whose name ends in Canvas.
		GameObject gameCanvas = new GameObject ("GameCanvas"), overCanvas = Hidden ("overCanvas"), menuCanvas = Hidden ("MenuCanvas");
		GameObject slot = new GameObject ("b_obj1");
		slot.AddComponent<Image> ();
		GameObject mainCamera = Make ("Main Camera", 0, -4);
		Camera camera = mainCamera.AddComponent<Camera> ();
		mainCamera.AddComponent<MainPos> ().SelectCamera = 1;

		// The rotation that the W key gives in the walk test, so the ghost starts facing +z.
		GameObject ghost = Make ("ghost", 0, 0, 0, "Untagged", true);
		ghost.transform.rotation = Quaternion.Euler (-90, -180, 180);
		MainControl mc = ghost.AddComponent<MainControl> ();
		mc.speed = 5;
		mc.b_obj1 = slot;
		// The potions are told apart by these sprite names, so they must match what UseItem looks
		// for.
		mc.obj1 = new Sprite { name = "bgdarkpotionred05" };
		mc.obj2 = new Sprite { name = "bgdarkpotionyellow05" };
		mc.flower = Hidden ("flower shown");
		mc.flower2 = Hidden ("flower2");
		mc.arrow = Hidden ("arrow");
		// Hidden until the flower is picked up, so its box touches nothing before then.
		mc.sphere = Make ("sphere", 5, 10, 0, "sphere", true);
		mc.sphere.SetActive (false);
		mc.GameCanvas = gameCanvas;
		mc.overCanvas = overCanvas;
		UseItem use = ghost.AddComponent<UseItem> ();
		use.b_obj1 = slot;
		use.m_OrthographicCamera = camera;

		// Each pickup is a unit box on the ghost's path along +z, at z 3, 6 and 10; its tag
		// selects what the contact does.
		Make ("red potion", 0, 3, 0, "TestItem1", true);
		Make ("yellow potion", 0, 6, 0, "TestItem2", true);
		Make ("flower", 0, 10, 0, "flower", true);
		Make ("spikes", -5, 3, 0, "bad", true);
		// Only the bush is a trigger, so the ghost gets OnTriggerEnter there and OnCollisionEnter
		// from the other boxes.
		Make ("bush", -5, 8, 0, "hide", true).GetComponent<BoxCollider> ().isTrigger = true;
		Make ("door", -5, -3, 0, "changeScene1", true);
		Make ("lantern", 3, -3, 1).AddComponent<floa> ();

		AutoMove clergyman = Make ("Clergyman", 0, -22).AddComponent<AutoMove> ();
		clergyman.speed = 2;
		clergyman.autospeed = 1;
		clergyman.Hero = ghost;
		// The bullet template is hidden, so only the active copies that Instantiate makes, named
		// boll(Clone), move and touch.
		GameObject boll = Make ("boll", 0, -10, 1, "bad", true);
		boll.AddComponent<boll> ().speed = 2;
		boll.SetActive (false);
		Attack turret = Make ("turret", 8, 4, 1).AddComponent<Attack> ();
		turret.speed = 1;
		turret.time = 1;
		turret.Destory_time = 1.5f;
		turret.Hero = ghost;
		turret.boll = boll;

		CountDown countDown = Make ("countdown", 0, 0).AddComponent<CountDown> ();
		countDown.GameCanvas = gameCanvas;
		countDown.overCanvas = overCanvas;
		countDown.countdown = countDown.gameObject.AddComponent<Text> ();
		countDown.timer = 100;
		PopMenu menu = new GameObject ("PopMenu").AddComponent<PopMenu> ();
		menu.GameCanvas = gameCanvas;
		menu.MenuCanvas = menuCanvas;

		// The ending, away from the level: B glides from PathA through the girl to PathB.
		end end = new GameObject ("END").AddComponent<end> ();
		end.mainCamera = mainCamera;
		end.GameCanvas = gameCanvas;
		end.endCamera = Hidden ("End Camera");
		end.endCamera.AddComponent<ChangeCameraSize> ().m_OrthographicCamera = end.endCamera.AddComponent<Camera> ();
		end.shock = Hidden ("shock");
		end.hand = new GameObject ("hand");
		end.ghost1 = ghost;
		end.ghost2 = Hidden ("ghost2");
		end.PathA = Make ("PathA", 40, 0, 1);
		end.PathB = Make ("PathB", 50, 0, 1);
		end.Obj = Make ("B", 40, 0, 1, "Untagged", true);
		end.girl = Make ("girl", 44, 0, 1, "Untagged", true);
		end.girl.GetComponent<BoxCollider> ().isTrigger = true;
		girl girl = end.girl.AddComponent<girl> ();
		girl.girl1 = new GameObject ("girl1");
		girl.girl2 = Hidden ("girl2");

		// The title flies through triggers named 1 to 10.
		start title = new GameObject ("start").AddComponent<start> ();
		title.startText = title.gameObject.AddComponent<Text> ();
		Make ("title", -40, 0, 1, "Untagged", true).AddComponent<startmove> ().speed = 2;
		// Trigger i sits at z i + 0.5, from 1.5 to 10.5, in a line ahead of the title at z 0; each
		// is a unit box, so the title meets them in order.
		for (int i = 1; i <= 10; i++)
			Make (i.ToString (), -40, i + 0.5f, 1, "Untagged", true).GetComponent<BoxCollider> ().isTrigger = true;
	}

	/// <summary>
	/// Lists active objects in creation order; one object can add several entries, such as the Main
	/// Camera by its name and by its Camera.
	/// </summary>
	static void Show () {
		List<string> seen = new List<string> (), texts = new List<string> ();
		foreach (GameObject g in Engine.Objects) {
			if (!g.activeSelf)
				continue;
			MainControl mc = g.GetComponent<MainControl> ();
			Camera camera = g.GetComponent<Camera> ();
			Image slot = g.GetComponent<Image> ();
			Text text = g.GetComponent<Text> ();
			if (mc != null)
				seen.Add ("ghost " + g.transform.position + " speed " + mc.speed);
			if (Array.IndexOf (Shown, g.name) >= 0)
				seen.Add (g.name + " " + g.transform.position);
			if (camera != null)
				seen.Add (g.name + " size " + camera.orthographicSize);
			if (slot != null)
				seen.Add ("slot " + (slot.sprite == null ? "empty" : slot.sprite.name));
			if (g.name.EndsWith ("Canvas"))
				seen.Add (g.name + " shown");
			// Empty texts are skipped, so only the ones a script has filled appear.
			if (text != null && text.text != "")
				texts.Add (text.text);
		}
		// Time.time advances by the scaled step, so once timeScale is 0 it stops.
		Console.WriteLine ("level " + Application.loadedLevelName + ", time " + Time.time.ToString ("F2") + ", timeScale " + Time.timeScale);
		Console.WriteLine ("  " + seen.ToFormattedString ("; "));
		Console.WriteLine ("  texts: " + texts.ToFormattedString (" | "));
	}
}
