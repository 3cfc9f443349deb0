/*
 * Every TryCounter instance shares one counter and level number, since both fields are static.
 */
using UnityEngine;

public class TryCounter
{
    static int counter;
    static int lvlNumber;

    public int Counter
    {
        get { return counter; }
        set { counter = value; }
    }

    public int LvlNumber
    {
        get { return lvlNumber; }
        set { lvlNumber = value; }
    }

}
