/*
 * Lets the player open a cage while standing in its trigger and pressing Use with the closed cage
 * on screen: the cages swap, a sound and animation play, and the shared soul count rises. A label
 * then fades in and out showing the count out of five, after which the object destroys itself. The
 * count lives in Bonus_Base statics, which Bonus_completed watches to end the level.
 */
using UnityEngine;

public class Bonus_SoulTrigger : MonoBehaviour
{
    public Animation animation1;

    Bonus_Base bonusBase = new Bonus_Base();
    private float counter;
    Color tempClr;
    public GUISkin mySkin;
    public AudioSource myAudio;
    bool isActive;
    bool drawText;
    bool einblenden;

    public Transform openCage;
    public Transform closedCage;

    void Start()
    {
        bonusBase.StartUnnormal = true;

        closedCage.renderer.enabled = true;
        openCage.renderer.enabled = false;

        // Every cage resets the shared count at start, so the tally begins at zero on each scene
        // load.
        bonusBase.Souls = 0;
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
                    // Counter climbs for three seconds, then drops to 1 and counts down one more
                    // second; the label alpha follows it.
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
            if (isActive && Input.GetButton("Use") && closedCage.renderer.isVisible)
            {

                myAudio.Play();
                drawText = true;

                bonusBase.Souls += 1;

                closedCage.renderer.enabled = false;
                openCage.renderer.enabled = true;

                animation1.Play();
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
            GUI.Label(new Rect(0, 0, Screen.width, Screen.height * 1.2f), "[" + bonusBase.Souls + "/"+ "5"+ "] Souls released");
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
