using UnityEngine;

/// <summary>
/// Doors of environment.
/// </summary>
public class Doors : SpawnedObject {
	public Transform innerDoors;
	protected Quaternion startRot;
	/// <summary>
	/// 179 rather than 180 degrees gives Slerp an unambiguous swing direction.
	/// </summary>
	protected Quaternion destRot = Quaternion.Euler (0f, 179f, 0f);
	protected bool opened;
	protected float openTime, rotSpeed = 1f;
	public GameObject[] worlds;
	public int worldId;
	protected Environment environment;
	protected bool switched = false;
	protected PackedSprite[] sprites;

	protected bool hiding;
	protected float hideTime, hideSpeed = 3f;
	protected Vector3 startScale;

	/// <summary>
	/// Init the specified env, l and wid.
	/// </summary>
	/// <param name="env">Env.</param>
	/// <param name="l">If set to <c>true</c> for left side</param>
	/// <param name="wid">Current world id.</param>
	/// <param name="cl">New color doors.</param>
	public void init (Environment env, bool l, int wid, Color cl) {
		worldId = wid;
		environment = env;
		left = l;
		initForWorld (worldId);
		if (!left)
			transform.localScale = new Vector3 (-1f, 1f, 1f);
		sprites = GetComponentsInChildren<PackedSprite> ();
		setColor (cl);
	}

	/// <summary>
	/// Hide.
	/// </summary>
	public void hide () {
		hiding = true;
		hideTime = 0f;
		startScale = transform.localScale;
	}

	/// <summary>
	/// Sets the color in all sprites.
	/// </summary>
	public void setColor (Color cl) {
		// Needs init to have filled sprites first, or this fails on null.
		for (int i = 0; i < sprites.Length; i++)
			sprites [i].SetColor (cl);
	}

	/// <summary>
	/// Open doors for future tranzition.
	/// </summary>
	public void handleOpen () {
		// Opening only once keeps onOpenDoors from firing again and the swing from restarting.
		if (!opened) {
			opened = true;
			openTime = 0;
			startRot = innerDoors.localRotation;
			environment.onOpenDoors (this);
		}
	}

	/// <summary>
	/// Start to move beyond doors, from world.
	/// </summary>
	/// <param name="l">Left outside point.</param>
	/// <param name="r">Right outside point.</param>
	public void goOutside (Vector3 l, Vector3 r) {
		if (left)
			setGoTo (transform.position, l, false);
		else
			setGoTo (transform.position, r, false);
	}

	/// <summary>
	/// Inits for world.
	/// </summary>
	/// <param name="id">World id.</param>
	protected void initForWorld (int id) {
		for (int i = 0; i < worlds.Length; i++)
			worlds [i].SetActive (i == id % worlds.Length);
	}

	/// <summary>
	/// Opening vault doors.
	/// </summary>
	protected void handleOpening () {
		if (opened && openTime < 1f) {
			openTime += Time.deltaTime * rotSpeed;
			innerDoors.localRotation = Quaternion.Slerp (startRot, destRot, openTime);
		}
	}

	/// <summary>
	/// Handles the switch procedure, when player go beyond them.
	/// </summary>
	public void handleSwitch () {
		// The switched flag makes each door switch the world at most once, and a hiding door never
		// switches.
		if (!switched && opened && environment.canSwitchWorld () && !hiding) {
			switched = true;
			environment.switchWorld (this);
		}
	}

	void Start () {
	
	}

	void Update () {
		handleOpening ();
		handleMoving ();
		if (hiding) {
			hideTime += Time.deltaTime * hideSpeed;
			// Lerp clamps, so at speed 3 the door reaches zero scale after about a third of a
			// second and stays there.
			transform.localScale = Vector3.Lerp (startScale, Vector3.zero, hideTime);
		}
	}
}
