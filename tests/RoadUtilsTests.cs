/*
 * Checks the Parabox.Road helpers for joining items, lifting a 2D point into x–z, and finding the
 * ground.
 */
using System.Collections.Generic;
using Parabox.Road;
using UnityEngine;
using Xunit;

public class RoadUtilsTests : SceneTest {

	[Fact]
	public void ToFormattedStringPutsTheDelimiterBetweenItems () {
		Assert.Equal ("1,2,3", new List<int> { 1, 2, 3 }.ToFormattedString (","));
		Assert.Equal ("1,2,3", new[] { 1, 2, 3 }.ToFormattedString (","));
		Assert.Equal ("", new List<int> ().ToFormattedString (","));
		Assert.Equal ("a,", new[] { "a", null }.ToFormattedString (","));
	}

	[Fact]
	public void ToVector3YMapsAPointOntoXZ () {
		Near (2, 1, 5, new Vector2 (2, 5).ToVector3Y (1));
	}

	[Fact]
	public void GroundHeightTakesTheTopOfTheColliderAboveOrBelow () {
		// The box spans y −1 to 0 over x and z from −2 to 2, so points above or below (1, 1) land
		// on y 0, while (9, 9) lies outside and stays unchanged.
		Make<BoxCollider> ("ground", 0, -0.5f, 0).size = new Vector3 (4, 1, 4);
		Near (1, 0, 1, RoadUtils.GroundHeight (new Vector3 (1, 3, 1)));
		Near (1, 0, 1, RoadUtils.GroundHeight (new Vector3 (1, -3, 1)));
		Near (9, 3, 9, RoadUtils.GroundHeight (new Vector3 (9, 3, 9)));
	}
}
