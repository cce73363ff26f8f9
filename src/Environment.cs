using UnityEngine;

/// <summary>
/// Environment of worlds.
/// </summary>
public class Environment : MonoBehaviour {
	public int worldId;
	protected Doors openedDoors;

	/// <summary>
	/// Remembers the opened doors.
	/// </summary>
	public void onOpenDoors (Doors d) {
		openedDoors = d;
	}

	/// <summary>
	/// Whether doors are open for a switch.
	/// </summary>
	public bool canSwitchWorld () {
		return openedDoors != null;
	}

	/// <summary>
	/// Goes into the world of the doors.
	/// </summary>
	public void switchWorld (Doors d) {
		worldId = d.worldId;
		openedDoors = null;
	}
}
