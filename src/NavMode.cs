/*
 * Three navigation modes in which Third is zero, so it is the default value rather than None.
 */
using UnityEngine;

public enum NavMode
{
	Third = 0,
	Cockpit = 1,
	None = 2
}
