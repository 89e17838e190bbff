/*
 * Plays a camera sweep at the end of a game. Play raises AnimationStarted; 1.5 seconds later each
 * physics step starts changing the car camera's yaw, distance, distance angle and pitch, and after
 * 4 seconds the camera switches outside and this component disables itself. Any touch lift stops
 * the sweep and cancels that ending, and a level load drops both subscriptions.
 */
using System;
using UnityEngine;

public class EndGameAnimation : MonoBehaviour {
    CarCameras carCamera;
    float animationPitchChange;
    float animationYawChange;
    float animationDistanceChange;
    private static EndGameAnimation instance;
    float finishAnimationStartTime;
    float finishAnimationTimeLimit;
    bool animate = false;
    float startingCameraValue;
    public event Action AnimationStarted;

    void Start () {
        carCamera = GetComponent<CarCameras>();
        LevelEventController.levelLoaded += HandleLevelLoaded;
        ObserverTouchDispatcher.onObserverTouchUp += HandleTouchUp;
        finishAnimationTimeLimit = 0.2f;
    }

    private void HandleLevelLoaded () {
        LevelEventController.levelLoaded -= HandleLevelLoaded;
        ObserverTouchDispatcher.onObserverTouchUp -= HandleTouchUp;
    }
    
    void HandleTouchUp (ObserverTouch touch) {
        Stop();
    }

    public void Play () {
        OnAnimationStarted();
        StartCoroutine(CoroutineHelper.DelayedAction(1.5f, delegate {
            animate = true;
        })
        );


        finishAnimationStartTime = Time.time;
        startingCameraValue = carCamera.outsideCameraAngle;
        // Clears an EndAnimation queued by an earlier Play, so only one ending is pending.
        CancelInvoke();
        Invoke("EndAnimation", 4);
    }

    void EndAnimation () {
        carCamera.switchOutside();
        // Disabling stops FixedUpdate, which ends the per-step changes.
        enabled = false;
    }

    public void Stop () {
        animate = false;

        CancelInvoke();
    }

    void FixedUpdate () {
        if (animate) {

            // Each step adds 0.1 to yaw and takes 0.002 from distance and 0.03 from pitch; over 50
            // steps that is 5, 0.1 and 1.5.
            carCamera.outsideCameraYawControll += 0.1f;

            carCamera.outsideCameraDistanceControll -= 0.002f;
            carCamera.outsideCameraDistanceCameraAngle += 0.005f / 2;

            // Held at its value from Play plus 0.35 rather than accumulated.
            carCamera.outsideCameraAngle = startingCameraValue + 0.35f;

            carCamera.pitchAngleControll -= 0.03f;
        }
    }

    public void OnAnimationStarted () {
        if (AnimationStarted != null) {
            AnimationStarted();
        }
    }
}
