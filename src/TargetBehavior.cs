/*
 * Three target behaviors in which Static is zero, so it is the default.
 */
using UnityEngine;

public enum TargetBehavior
{
	Static = 0,
	Moving = 1,
	Flying = 2
}
