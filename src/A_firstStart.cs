/*
 * Holds a timer, a first-start flag and a TryCounter; Start and Update do nothing.
 */
using UnityEngine;

public class A_firstStart : MonoBehaviour
{
    private float counter;
    private bool firstStart = true;
    private TryCounter tryCounter = new TryCounter();

    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
    }
}
