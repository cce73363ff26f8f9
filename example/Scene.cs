// The start: it does the engine's part with stubs/UnityEngine.cs.
using System;
using UnityEngine;

public static class Scene {
	/// <summary>
	/// Puts a component on a new object under the parent.
	/// </summary>
	public static T spawn<T> (Transform parent = null) where T : Component, new () {
		var go = new GameObject ();
		go.transform.parent = parent;
		return go.AddComponent<T> ();
	}

	/// <summary>
	/// Builds a leaf of doors as its prefab would, and inits it.
	/// </summary>
	public static Doors makeDoors (Environment env, bool left, int worldId, Color cl) {
		var d = spawn<Doors> ();
		var t = d.transform;
		d.innerDoors = spawn<PackedSprite> (t).transform;
		d.worlds = new [] { spawn<PackedSprite> (t).gameObject, spawn<PackedSprite> (t).gameObject };
		d.init (env, left, worldId, cl);
		return d;
	}

	/// <summary>
	/// Runs the jobs.
	/// </summary>
	static void Main () {
		var chair = spawn<Chair> ();
		chair.goTo (3f);
		Time.runFrames (15);
		Console.WriteLine ("chair: " + chair.transform.position);
		var env = spawn<Environment> ();
		var orange = new Color (1f, 0.5f, 0f, 1f);
		Doors l = makeDoors (env, true, 1, orange), r = makeDoors (env, false, 1, orange);
		l.handleOpen ();
		r.handleOpen ();
		Time.runFrames (61);
		Console.WriteLine ("rotation: " + l.innerDoors.localRotation);
		l.handleSwitch ();
		r.handleSwitch ();
		Console.WriteLine ("world: " + env.worldId);
		Vector3 lp = new Vector3 (-9f, 0f, 0f), rp = new Vector3 (9f, 0f, 0f);
		l.goOutside (lp, rp);
		r.goOutside (lp, rp);
		Time.runFrames (61);
		Console.WriteLine ($"x: {l.transform.position.x}, {r.transform.position.x}");
		l.hide ();
		Time.runFrames (21);
		Console.WriteLine ("scale: " + l.transform.localScale);
	}
}
