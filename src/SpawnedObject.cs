using UnityEngine;

/// <summary>
/// Object spawned in the environment.
/// </summary>
public class SpawnedObject : MonoBehaviour {
	protected bool left;
	protected Vector3 sPos, dPos;
	protected float moveTime = 1f, moveSpeed = 1f;

	/// <summary>
	/// Starts to slide to a point.
	/// </summary>
	public void setGoTo (Vector3 from, Vector3 to, bool local) {
		sPos = from;
		dPos = to;
		moveTime = 0f;
	}

	/// <summary>
	/// Handles the moving
	/// </summary>
	protected void handleMoving () {
		if (moveTime < 1f) {
			moveTime += moveSpeed * Time.deltaTime;
			transform.position = Vector3.Lerp (sPos, dPos, moveTime);
		}
	}
}
