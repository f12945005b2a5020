/*
 * Seven alignment values in which None is zero, so an unset field reads as None.
 */
using UnityEngine;

public enum Alignment
{
	None = 0,
	LeftTop = 1,
	RightTop = 2,
	LeftBot = 3,
	RightBot = 4,
	MiddleTop = 5,
	MiddleBot = 6
}
