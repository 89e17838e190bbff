/*
 * Holds shared tire arrays for six tire classes, Competition, SuperSport, Sport, Touring, OffRoad
 * and Truck, each with a, b and c arrays for front and rear, 36 in all. All start null and nothing
 * here fills them, so other code must assign them and any reader must allow for null.
 */
using UnityEngine;


static class TireParameters
{    
    /// <summary>
    /// Each name reads as letter, class, axle: aCompetitionFront is the a array for the front axle
    /// of the Competition class.
    /// </summary>
    public static float[] aCompetitionFront = null;
    public static float[] aCompetitionRear = null;
    public static float[] bCompetitionFront = null;
    public static float[] bCompetitionRear = null;
    public static float[] cCompetitionFront = null;
    public static float[] cCompetitionRear = null;

    public static float[] aSuperSportFront = null;
    public static float[] aSuperSportRear = null;
    public static float[] bSuperSportFront = null;
    public static float[] bSuperSportRear = null;
    public static float[] cSuperSportFront = null;
    public static float[] cSuperSportRear = null;

    public static float[] aSportFront = null;
    public static float[] aSportRear = null;
    public static float[] bSportFront = null;
    public static float[] bSportRear = null;
    public static float[] cSportFront = null;
    public static float[] cSportRear = null;


    public static float[] aTouringFront = null;
    public static float[] aTouringRear = null;
    public static float[] bTouringFront = null;
    public static float[] bTouringRear = null;
    public static float[] cTouringFront = null;
    public static float[] cTouringRear = null;


    public static float[] aOffRoadFront = null;
    public static float[] aOffRoadRear = null;
    public static float[] bOffRoadFront = null;
    public static float[] bOffRoadRear = null;
    public static float[] cOffRoadFront = null;
    public static float[] cOffRoadRear = null;

    public static float[] aTruckFront = null;
    public static float[] aTruckRear = null;
    public static float[] bTruckFront = null;
    public static float[] bTruckRear = null;
    public static float[] cTruckFront = null;
    public static float[] cTruckRear = null;
}
