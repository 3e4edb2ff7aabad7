/*
 * Fourteen named touch regions and controls, starting with Top at zero.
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
	BottomRight,
	fire,
	Gun,
	Zoom,
	ZoomOut,
	Slider
}
