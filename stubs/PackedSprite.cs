// Stand-in for the sprite plug-in's PackedSprite.
using UnityEngine;

public class PackedSprite : MonoBehaviour {
	public Color color;

	/// <summary>
	/// Sets the colour.
	/// </summary>
	public void SetColor (Color cl) {
		color = cl;
	}
}
