/*
 * Holds a TryCounter handle onto shared static counters; Start is empty.
 */
using UnityEngine;

public class A_gameOverSend : MonoBehaviour {

    private TryCounter tryCounter = new TryCounter();


	// Use this for initialization
	void Start () {
      
	}
}
