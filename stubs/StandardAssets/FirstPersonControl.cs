/*
 * Stand-in for Unity's mobile standard assets: the first person controller, holding the speeds
 * that Walk sets. The start moves the player while it is enabled.
 */
using UnityEngine;

public class FirstPersonControl : MonoBehaviour
{
	public float forwardSpeed;
	public float sidestepSpeed;
	public float backwardSpeed;
}
