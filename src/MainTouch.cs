/*
 * Declares a nine-region screen position enum and a struct that pairs an index, a distance and a
 * name.
 */
using UnityEngine;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight
}
struct casthit{
	public int index;
	public float distance;
	public string name;
};
