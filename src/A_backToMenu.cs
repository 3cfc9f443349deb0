/*
 * Scene script whose only state is a TryCounter sharing static counters.
 */
using UnityEngine;

public class A_backToMenu : MonoBehaviour {

 private TryCounter tryCounter = new TryCounter();

	// Use this for initialization
	void Start () {
	}

 void Update()
 {
 }
}
