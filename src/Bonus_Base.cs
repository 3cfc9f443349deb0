/*
 * Instance properties wrap static fields, so all Bonus_Base objects share one soul count and flag.
 */
using UnityEngine;

public class Bonus_Base
{
    static bool startUnnormal;
    static int souls;

    public bool StartUnnormal
    {
        get { return startUnnormal; }
        set { startUnnormal = value; }
    }

    public int Souls
    {
        get { return souls; }
        set { souls = value; }
    }
}
