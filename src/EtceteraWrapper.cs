/*
 * Static pass-throughs that show and hide the Etcetera activity view.
 */
using UnityEngine;

public static class EtceteraWrapper
{
    public static void ShowActivityView()
    {
        Etcetera.showActivityView();
    }

    public static void HideActivityView()
    {
        Etcetera.hideActivityView();
    }
}
