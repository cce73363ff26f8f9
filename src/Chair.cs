using UnityEngine;

/// <summary>
/// Plane chair behaviour
/// </summary>
public class Chair : MonoBehaviour {
	protected Vector3 sPos, dPos;
	protected float moveTime, chairSpeed = 5f;

	public Chair () {
	}

	/// <summary>
	/// Go to the specified destination.
	/// </summary>
	/// <param name="destX">Destination x.</param>
	public void goTo (float destX) {
		sPos = transform.position;
		dPos = new Vector3 (destX, transform.position.y, transform.position.z);
		// Resetting to 0 restarts the slide from the current position, even mid-move.
		moveTime = 0f;
	}

	/// <summary>
	/// Handles the moving
	/// </summary>
	protected void handleMove () {
		if (moveTime < 1f) {
			moveTime += chairSpeed * Time.deltaTime;
			// Lerp clamps its factor, so overshooting past 1 still lands exactly on dPos; at speed
			// 5 the slide takes about 0.2 seconds.
			transform.position = Vector3.Lerp (sPos, dPos, moveTime);
		}
	}

	void Start () {
	
	}

	void Update () {
		handleMove ();
	}
}
