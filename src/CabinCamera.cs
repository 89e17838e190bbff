using UnityEngine;

/// <summary>
/// Syncs the mirror cameras with this component's enabled state and places the cabin camera.
/// </summary>
public class CabinCamera : MonoBehaviour {
    public float angleX = 0;
    public float angleY = 0;

    private float angleSpeed = 30;
    public Transform cabCam;

    public MirrorCameras mirrorCameras;

    private void Awake () {
        LevelEventController.GameFinished += HandleGameFinished;
        LevelEventController.VehicleLoaded += HandleCarLoaded;
    }

    /// <summary>
    /// The first car loaded takes the cabin camera in, placed at the cabin sensor of the car
    /// camera's settings.
    /// </summary>
    private void HandleCarLoaded () {
        LevelEventController.VehicleLoaded -= HandleCarLoaded;
        cabCam.SetParent(GameManager.Instance.Vehicle.transform, false);
        PlaceCabinCamera(GetComponent<CarCameras>().cameraSettings);
    }

    public void PlaceCabinCamera(CarCameraSettings cameraPlacement) {
        if (cabCam != null)
            cabCam.localPosition = cameraPlacement.cabCameraPlacement.cabSensorOffset.Position;
        // Turns off the cabin camera object when this component is disabled at placement time.
        if(enabled == false && cabCam != null)
            cabCam.GetComponent<Camera>().enabled = false;
    }

    private void HandleGameFinished () {
        LevelEventController.GameFinished -= HandleGameFinished;
        LevelEventController.VehicleLoaded -= HandleCarLoaded;
    }

    /// <summary>
    /// FixedUpdate stops with the component, so disabling it turns the mirrors off here at once.
    /// </summary>
    private void OnDisable () {
        FixedUpdate();
    }

    private void FixedUpdate() {
        // Runs every physics step while enabled, so enabling this component switches the mirrors
        // on at the next step.
        if (mirrorCameras.leftMirror != null) {
            mirrorCameras.leftMirror.enabled = enabled;
        }
        if (mirrorCameras.rightMirror != null) {
            mirrorCameras.rightMirror.enabled = enabled;
        }
        
    }

    [System.Serializable]
    public class MirrorCameras {
        public Camera leftMirror;
        public Camera rightMirror;
    }

    [System.Serializable]
    public class CamerasPlacement {

        public TransformValue cabSensorOffset;
        public TransformValue mirrorPlacement;

        public CamerasPlacement (TransformValue cabSensorOffset, TransformValue mirrorPlacement) {

            this.cabSensorOffset = cabSensorOffset;
            this.mirrorPlacement = mirrorPlacement;

        }

    }
}
