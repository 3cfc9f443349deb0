/*
 * Scene component with an empty Start and no other members.
 */
using UnityEngine;

public class A_completeGame : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}

}
