using UnityEngine;

public class Equations
{

    public static float easeOutQuint(float duration, float time, float range)
    {
        // time is reassigned inside the expression before being raised to the fifth power, so
        // evaluation order matters.
        return range * ((time = time / duration - 1) * time * time * time * time + 1);
    }
}
