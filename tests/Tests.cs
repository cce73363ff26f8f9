/*
 * Tests drive the scene helpers through the stub engine's frame loop and check chair sliding, door
 * opening and world switching, and door placement, colour and hiding. Every test adds objects to
 * the one static component list and shares one Environment, so each later runFrames also updates
 * objects left by earlier tests.
 */
using UnityEngine;
using Xunit;

public class Tests {
	static Color orange = new (1f, 0.5f, 0f, 1f);
	/// <summary>
	/// Static, so a worldId changed by one test is still set in the next.
	/// </summary>
	static Environment env = Scene.spawn<Environment> ();

	static Doors doors (bool left, int worldId) => Scene.makeDoors (env, left, worldId, orange);

	[Fact]
	public void chairSlidesToX () {
		var chair = Scene.spawn<Chair> ();
		chair.transform.position = new Vector3 (1f, 2f, 3f);
		chair.goTo (4f);
		Time.runFrames (6);
		chair.goTo (0f);
		Time.runFrames (3);
		Assert.Equal (1.875f, chair.transform.position.x, 3);
		Time.runFrames (10);
		Assert.Equal (new Vector3 (0f, 2f, 3f), chair.transform.position);
	}

	[Fact]
	public void doorsOpenAndSwitchTheWorldOnce () {
		Doors l = doors (true, 2), r = doors (false, 3), hiding = doors (true, 4);
		r.handleOpen ();
		l.handleSwitch ();
		Assert.Equal (0, env.worldId);
		l.handleOpen ();
		Time.runFrames (30);
		l.handleOpen ();
		// With the 30 frames above, 61 frames of 1/60 s pass, just over one second.
		Time.runFrames (31);
		// A quaternion Y of 1 is a half turn about the y axis.
		Assert.Equal (1f, l.innerDoors.localRotation.value.Y, 3);
		l.handleSwitch ();
		r.handleSwitch ();
		Assert.Equal (2, env.worldId);
		hiding.handleOpen ();
		hiding.hide ();
		hiding.handleSwitch ();
		Assert.Equal (2, env.worldId);
	}

	[Fact]
	public void doorsSetUpGoOutsideAndHide () {
		Doors l = doors (true, 1), r = doors (false, 3);
		Assert.Equal (-1f, r.transform.localScale.x);
		Assert.False (r.worlds [0].activeSelf);
		Assert.True (r.worlds [1].activeSelf);
		Assert.All (r.GetComponentsInChildren<PackedSprite> (), s => Assert.Equal (orange, s.color));
		Vector3 lp = new Vector3 (-9f, 0f, 0f), rp = new Vector3 (9f, 0f, 0f);
		l.goOutside (lp, rp);
		r.goOutside (lp, rp);
		Time.runFrames (61);
		Assert.Equal (lp, l.transform.position);
		Assert.Equal (rp, r.transform.position);
		r.hide ();
		Time.runFrames (21);
		Assert.Equal (Vector3.zero, r.transform.localScale);
	}
}
