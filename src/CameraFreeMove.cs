/*
 * A Button whose collider touches form a two-finger camera gesture. Every begun touch is listed,
 * and while exactly two are listed, each move changes the car camera's outside distance by the
 * change in finger spread, and its yaw and pitch by the change in horizontal and vertical spread,
 * raising CameraMoved each time. Any touch ending puts all three controls and their targets back
 * to zero. The speed fields are static, so every instance shares them.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class CameraFreeMove : Button
{
    public static float cabinPanXMin = -70;
    public static float cabinPanXMax = 0;
    public static float cabinPanYMax = 30;
    public static float cabinPanYMin = -10;
    public static float pitchAngleChangeSpeed = 0.2f;
    public static float angleChangeSpeed = 0.1f;
    public static float distanceChangeSpeed = 0.002f;
    public CarCameras carCamera;
    private CabinCamera cabinCamera;
    private Vector2 lastPos;

    
    private float maxCameraRotationIncrease = 3f;
    private List<ObserverTouch> touches;
    private static CameraFreeMove instance;

    public event System.Action CameraMoved;

    protected override void Start () {
        base.Start();
        
        touches = new List<ObserverTouch>();
    }

    public override void HandleColliderBeginMove (ObserverTouch touch)
    {
        // Every begun touch is tracked, so only exactly two active touches drive the camera; the
        // second one starts the gesture from the fingers' present spread.
        touches.Add(touch);
        if (touches.Count == 2)
            lastPos = touches[0].pressCurrentPos - touches[1].pressCurrentPos;
        
    }

    public override void HandleColliderMoving (ObserverTouch touch)
    {
        
        if (touches.Count == 2)
        {
            OnCameraMoved();
            ObserverTouch touchOne = touches[0];
            ObserverTouch touchTwo = touches[1];

            // текущая дистанция между точками
            Vector2 curPos = touches[0].pressCurrentPos - touches[1].pressCurrentPos;

            // дистанция по оси х между прежней и текущей дистанцей
            float deltaDistanceX = Mathf.Abs(curPos.x) - Mathf.Abs(lastPos.x);
            // дистанция по оси y между прежней и текущей дистанцей
            float deltaDistanceY = Mathf.Abs(curPos.y) - Mathf.Abs(lastPos.y);

            // вычисление дистанции от первого до второго касания
            float curDistance = Vector2.Distance(touchOne.pressCurrentPos, touchTwo.pressCurrentPos);
            // вычисление предыдущей дистанции
            float lasDistansce = Vector2.Distance(touchOne.pressLastPos, touchTwo.pressLastPos);
            float curControlDistance = curDistance - lasDistansce;


            // Fingers 200 apart last frame and 300 now give 100; at distanceChangeSpeed 0.002 and
            // deltaTime 0.02 that is 0.004, subtracted from the distance control, so spreading the
            // fingers lowers it.
            float contolDistance = curControlDistance * distanceChangeSpeed * Time.deltaTime;

            carCamera.outsideCameraDistanceControll -= contolDistance;
            
            // Yaw and pitch use the change in absolute spread since the last move, with no
            // deltaTime: an x spread 10 pixels wider lowers yaw by 1, and a y spread 10 pixels
            // taller raises pitch by 2.
            carCamera.outsideCameraYawControll  -= deltaDistanceX*angleChangeSpeed;
            carCamera.pitchAngleControll        += deltaDistanceY*pitchAngleChangeSpeed;
            lastPos = curPos;


        }

    }

    public override void HandleColliderEndMove (ObserverTouch touch)
    {
        // Ending either finger drops all three controls and their targets to zero, then forgets
        // that touch.
        carCamera.outsideCameraDistanceControll = carCamera.targetOutsideCameraDistanceControll = 0;
        carCamera.outsideCameraYawControll      = carCamera.targetOutsideCameraYawControll = 0;
        carCamera.pitchAngleControll            = carCamera.targetPitchAngleControll = 0;
        touches.Remove(touch);
    }

    private void OnCameraMoved() {
        if (CameraMoved != null) {
            CameraMoved();
        }
    }

}
