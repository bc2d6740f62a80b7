using UnityEngine;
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
		Assert.Equal (Mathf.Cos (1f / 3) / 30, from.y, 4);
		Run (1);
		Vector3 to = ghost.transform.position;
		Assert.Equal (5 * dx, to.x - from.x, 2);
		Assert.Equal (5 * dz, to.z - from.z, 2);
		Assert.Equal (Quaternion.Euler (rx, ry, rz), ghost.transform.rotation);
	}
}
