/*
 * Keeps one click or event count in a static field, so every AdCounter instance reads and writes
 * the same value.
 */
using UnityEngine;

public class AdCounter {
	
	private static int counter =0;
	
	public int Counter
	{
		get {return counter;}
		set {counter = value;}
	}
	
}
