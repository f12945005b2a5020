/*
 * Four AI states with implicit values zero through three, so Idle is the default.
 */
using UnityEngine;



public enum AIState
{
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
