using UnityEngine;

public class Equations
{

    public static float easeOutQuint(float td, float cd, float dr)
    {
        // cd is reassigned inside the expression before being raised to the fifth power, so
        // evaluation order matters.
        return dr * ((cd = cd / td - 1) * cd * cd * cd * cd + 1);
    }
}
