/*
 * Stand-in for Unity's mobile standard assets: the on-screen joystick, which the scripts only
 * switch on and off.
 */
using UnityEngine;

public class Joystick : MonoBehaviour
{
}
