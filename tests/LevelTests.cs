/*
 * Checks the scripted scenes: the girl, the glides and photo of levels g and end, the bobbing
 * lantern, and the music that outlives a level load.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {

	[Theory]
	[InlineData ("B", true)]
	[InlineData ("C", false)]
	public void OnlyBSwapsTheGirlsAfterTwoSecondsAnyoneLoadsLevelGAfterThree (string name, bool swapped) {
		girl girl = Make<girl> ("girl");
		girl.gameObject.AddComponent<BoxCollider> ().isTrigger = true;
		girl.girl1 = new GameObject ("girl1");
		girl.girl2 = Hidden ("girl2");
		Make<BoxCollider> (name, 0, 0, 0.5f);
		// 95 steps leave the swap ahead; 0.2 s more passes two seconds. With no loader set in
		// tests, the later load only renames the level and clears the scene.
		Run (1.9f);
		Assert.True (girl.girl1.activeSelf);
		Run (0.2f);
		Assert.Equal (!swapped, girl.girl1.activeSelf);
		Assert.Equal (swapped, girl.girl2.activeSelf);
		Assert.Equal ("", Application.loadedLevelName);
		Run (1);
		Assert.Equal ("g", Application.loadedLevelName);
	}

	[Fact]
	public void OverGlidesAFixedStepEveryTickFromStratUntilThere () {
		over glide = Make<over> ("Obj");
		glide.Obj = glide.gameObject;
		glide.PathB = Make<Transform> ("PathB", 5).gameObject;
		// The glide holds at 0 through 0.48 s, moves one unit by 0.54 s and another by 0.64 s,
		// then stops on PathB at x 5.
		Run (0.48f);
		Near (0, 0, 0, glide.transform.position);
		Run (0.06f);
		Near (1, 0, 0, glide.transform.position);
		Run (0.1f);
		Near (2, 0, 0, glide.transform.position);
		Run (1);
		Near (5, 0, 0, glide.transform.position);
	}

	[Fact]
	public void PhotGlidesThereAndLoadsLevelEndAtThreeSeconds () {
		phot glide = Make<phot> ("Obj");
		glide.Obj = glide.gameObject;
		glide.PathB = Make<Transform> ("PathB", 5).gameObject;
		Run (2.9f);
		Near (5, 0, 0, glide.transform.position);
		Assert.Equal ("", Application.loadedLevelName);
		Run (0.2f);
		Assert.Equal ("end", Application.loadedLevelName);
	}

	[Fact]
	public void ThePhotoEndsEachFrameTiltedToMinusNine () {
		photo photo = Make<photo> ("photo");
		Run (0.02f);
		Assert.Equal (Quaternion.Euler (0, 0, -9), photo.transform.rotation);
	}

	[Fact]
	public void FloaBobsAlongItsOwnZEvery013Seconds () {
		floa bob = Make<floa> ("lantern");
		// Turned 90 degrees about y, its own z points along world x, so the bob shows in x alone.
		bob.transform.rotation = Quaternion.Euler (0, 90, 0);
		float first = Mathf.Cos (1f / 3) / 30;
		Run (0.02f);
		Near (first, 0, 0, bob.transform.position);
		Run (0.1f);
		Near (first, 0, 0, bob.transform.position);
		Run (0.04f);
		Near (first + Mathf.Cos (2f / 3) / 30, 0, 0, bob.transform.position);
	}

	[Fact]
	public void TheMusicSurvivesALevelLoadTheRestGoes () {
		Audio music = Make<Audio> ("Audio");
		new GameObject ("flower");
		// One step runs Audio's Awake and Start before the load, and the load removes every object
		// not marked kept.
		Run (0.02f);
		Application.LoadLevel ("g");
		Assert.Same (music.gameObject, GameObject.Find ("Audio"));
		Assert.Null (GameObject.Find ("flower"));
	}
}
