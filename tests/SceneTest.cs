using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The tests share the engine's one scene, so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class SceneTest {

	protected SceneTest () {
		Engine.Reset ();
	}

	// An object at (x, y, z) with the script T on it.
	protected static T Make<T> (string name, float x = 0, float y = 0, float z = 0) where T : Component, new() {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, z);
		return g.AddComponent<T> ();
	}

	protected static GameObject Hidden (string name) {
		GameObject g = new GameObject (name);
		g.SetActive (false);
		return g;
	}

	protected static void Run (float seconds) {
		for (int i = 0; i < System.Math.Round (seconds / 0.02f); i++)
			Engine.Step (0.02f);
	}

	protected static void Near (float x, float y, float z, Vector3 actual) {
		Assert.Equal (x, actual.x, 2);
		Assert.Equal (y, actual.y, 2);
		Assert.Equal (z, actual.z, 2);
	}

	// The ghost as the level has it: speed 5, facing +z, an empty item slot and a box.
	protected static MainControl Ghost () {
		MainControl mc = Make<MainControl> ("ghost");
		mc.speed = 5;
		mc.transform.rotation = Quaternion.Euler (-90, -180, 180);
		mc.b_obj1 = Make<Image> ("b_obj1").gameObject;
		mc.gameObject.AddComponent<BoxCollider> ();
		mc.GameCanvas = new GameObject ("GameCanvas");
		mc.overCanvas = Hidden ("overCanvas");
		return mc;
	}
}
