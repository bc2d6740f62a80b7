/*
 * Checks the clergyman that chases or wanders and the turret that fires copies of a hidden bullet.
 * Each test lays out a few objects, runs seconds of 0.02 s steps and compares positions.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest {

	[Fact]
	public void HidingStopsTheChaseAndAnyOtherTriggerRestoresIt () {
		MainControl ghost = Ghost ();
		AutoMove clergyman = Make<AutoMove> ("Clergyman", 10);
		clergyman.speed = 2;
		clergyman.Hero = ghost.gameObject;
		// Half a unit from the ghost's unit box, the bush overlaps it, so the first step gives the
		// ghost a hide trigger and the clergyman stays at x 10.
		BoxCollider bush = Make<BoxCollider> ("bush", 0, 0, 0.5f);
		bush.isTrigger = true;
		bush.gameObject.tag = "hide";
		Run (1);
		Assert.Equal (10, clergyman.transform.position.x, 1);
		// At z −0.5 the girl touches the ghost but not the bush a unit away; a second of chase at
		// speed 2 then takes x from 10 to 8.
		Make<BoxCollider> ("girl", 0, 0, -0.5f).isTrigger = true;
		Run (1);
		Assert.Equal (8, clergyman.transform.position.x, 1);
	}

	[Fact]
	public void WithinRangeItChasesElseItWandersOnAHeadingPickedEveryTwoSeconds () {
		GameObject hero = new GameObject ("hero");
		hero.transform.position = new Vector3 (-16, 0, 0);
		AutoMove clergyman = Make<AutoMove> ("Clergyman", -6);
		clergyman.speed = 2;
		clergyman.autospeed = 1;
		clergyman.Hero = hero;
		Run (1);
		Near (-8, 0, 0, clergyman.transform.position);
		hero.transform.position = new Vector3 (-100, 0, 0);
		Run (1);
		Assert.Equal (1, clergyman.transform.position.z, 1);
		// Two seconds on, at x <= -5 the heading turns to -z.
		Run (1.2f);
		float z = clergyman.transform.position.z;
		Run (1);
		Assert.Equal (z - 1, clergyman.transform.position.z, 1);
	}

	[Fact]
	public void TheTurretShootsOnlyInRangeAndItsBulletIsGoneAfterDestoryTime () {
		GameObject hero = new GameObject ("hero");
		hero.transform.position = new Vector3 (5, 0, 0);
		GameObject boll = Hidden ("boll");
		boll.AddComponent<boll> ().speed = 2;
		Attack turret = Make<Attack> ("turret");
		turret.speed = 5;
		turret.time = 1;
		turret.Destory_time = 1.5f;
		turret.Hero = hero;
		turret.boll = boll;
		Run (0.98f);
		Assert.Null (GameObject.Find ("boll(Clone)"));
		// 49 steps end at 0.98 s, before the first shot at time 1; five more reach 1.08 s with a
		// bullet out, which at speed 2 covers one unit in 0.5 s and is gone 1.5 s after it was
		// fired.
		Run (0.1f);
		GameObject bullet = GameObject.Find ("boll(Clone)");
		Near (0.1f, 0, 0, turret.transform.position);
		Assert.Equal (turret.transform.rotation, bullet.transform.rotation);
		hero.transform.position = new Vector3 (50, 0, 0);
		float x = bullet.transform.position.x;
		Run (0.5f);
		Assert.Equal (x + 1, bullet.transform.position.x, 2);
		Run (1);
		Assert.Null (GameObject.Find ("boll(Clone)"));
	}
}
