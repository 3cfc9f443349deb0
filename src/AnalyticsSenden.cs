/*
 * Holds an inspector text string; Start is empty.
 */
using UnityEngine;

public class AnalyticsSenden : MonoBehaviour
{

    public string text;


	// Use this for initialization
	void Start ()
    {
	}
	

}
