using UnityEngine;

public class DiamondBase
{
    static int maxDiamond;
    static int diamondCounter;

    public int MaxDiamond
    {
        get { return maxDiamond; }
        set { maxDiamond = value; }
    }

    public int DiamondCounter
    {
        get { return diamondCounter; }
        set { diamondCounter = value; }
    }
}
