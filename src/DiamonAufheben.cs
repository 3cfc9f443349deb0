/*
 * Crystal pickup: while the player stands in its trigger and presses Use with the crystal on
 * screen, it hides the crystal, plays a sound and increments the shared DiamondBase count. A label
 * then fades in and out with the count and maximum, worded for a red crystal when LevelBonus is
 * 33, and the object destroys itself afterwards.
 */
using UnityEngine;

public class DiamonAufheben : MonoBehaviour
{
    private float counter;
    Color tempClr;
    public GUISkin mySkin;
    public AudioSource myAudio;
    bool isActive;
    bool drawText;
    bool einblenden;

    public Transform myObject;

    public Material diamondMat;

    DiamondBase diamondBase = new DiamondBase();
    SaveGame saveGame = new SaveGame();

    void Start()
    {
        if (saveGame.LevelBonus == 33)
        {
            // Changing the material asset recolors every renderer that shares diamondMat.
            diamondMat.color = new Color(1, 0, 0);
        }
        else
        {
            diamondMat.color = new Color(0.7f, 0.7f, 0.7f);
        }

        // Each crystal resets the shared count and sets the maximum to 5 at start.
        diamondBase.DiamondCounter = 0;
        diamondBase.MaxDiamond = 5;
        tempClr = GUI.color;
        einblenden = true;
        drawText = false;
        counter = 0;
        isActive = false;
        mySkin.label.fontSize = (int)(Screen.height * 0.05f);
    }

    void Update()
    {
        if (drawText)
        {
            if (einblenden)
            {
                counter += Time.deltaTime;
                if (counter >= 3)
                {
                    // Same timing as the soul cages: three seconds rising, then one second falling
                    // from 1 to 0.
                    counter = 1f;
                    einblenden = false;
                }
            }
            else
            {
                counter -= Time.deltaTime;
                if (counter <= 0)
                {
                    counter = 0f;
                    Destroy(gameObject);
                }
            }
        }
        else
        {
            if (isActive && Input.GetButton("Use") && myObject.renderer.isVisible)
            {

                myAudio.Play();
                // Setting drawText stops further Use checks, so holding the button counts this
                // crystal once.
                drawText = true;
                myObject.renderer.enabled = false;
                diamondBase.DiamondCounter += 1;
           }
        }
    }

    void OnGUI()
    {
        if(counter>0)
        {
            tempClr.a = counter;
            mySkin.label.normal.textColor = tempClr;
            GUI.skin = mySkin;
            if (saveGame.LevelBonus == 33)
            {
                GUI.Label(new Rect(0, 0, Screen.width, Screen.height * 1.2f), "[" + diamondBase.DiamondCounter + "/" + diamondBase.MaxDiamond + "] Mysterious Red Crystal");
            }
            else
            {
                GUI.Label(new Rect(0, 0, Screen.width, Screen.height * 1.2f), "[" + diamondBase.DiamondCounter + "/" + diamondBase.MaxDiamond + "] Mysterious Crystal");
            }
        }

    }

    void OnTriggerEnter()
    {
        isActive = true;
    }

    void OnTriggerExit()
    {
        isActive = false;
    }
}
