/*
 * Exposes an inspector level number beside a TryCounter; Start and Update are empty.
 */
using UnityEngine;

public class A_sendCounter : MonoBehaviour
{
    public int levelNummer;
    private TryCounter tryCounter = new TryCounter();
        
	// Use this for initialization
	void Start ()
    {
	}

    void Update()
    {
    }

}
