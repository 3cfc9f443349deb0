/*
 * Once the shared soul count reaches five, hides the ghost far off and fades the screen to white
 * then black before loading End_Level.
 */
using UnityEngine;

public class Bonus_completed : MonoBehaviour
{

    public Texture blackTex;
    public Texture whiteTex;
    public Transform ghost;


    private Color myColor;
    private float counter;

    Bonus_Base bonusBase = new Bonus_Base();


	// Use this for initialization
	void Start ()
    {
        myColor.r = 1;
        myColor.g = 1;
        myColor.b = 1;
        // Counter grows half a unit per second from -2: drawing starts after 4 s, black from 6 s,
        // and the level loads past 8 s.
        counter = -2f;
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (bonusBase.Souls >= 5)
        {
            ghost.position = new Vector3(-1000, -1000, -1000);
            counter += Time.deltaTime * 0.5f;
            if(counter>2)
            {
                Application.LoadLevel("End_Level");
            }

        }
	
	}

    void OnGUI()
    {
        if (counter > 0)
        {
           myColor.a = counter;
            GUI.color = myColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), whiteTex, ScaleMode.StretchToFill, true);

            // At counter 1.5, white is drawn with alpha 1.5 and black with 0.5.
            myColor.a = counter-1;
            GUI.color = myColor;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTex, ScaleMode.StretchToFill, true);
        }
    }
}
