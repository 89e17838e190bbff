/*
 * Tracks car colliders and camera-settings zones meeting this element's triggers. It counts the
 * car colliders inside and records the zone the camera entered while no car was inside. It takes a
 * zone's limits when the camera leaves it. It forces the camera to that entrance view at
 * distanceMax and pitchAngleMax when the game manager loads, and again when the most recently
 * entered car collider leaves with none left and no zone current. Game finish saves the limits
 * once, and a car collider leaving while others remain restores them.
 */
using UnityEngine;

public class CameraSettingsCollider : NestedLevelElement {
    public float heightMax;
    public float pitchAngleMin;
    public float pitchAngleMax;
    public float distanceMax;

    private float heightTemp;
    private float heightTempMax;
    private float pitchAngleTemp;
    private float pitchAngleTempMin;
    private float pitchAngleTempMax;
    private float distanceTemp;
    private float distanceTempMin;
    private float distanceTempMax;

    private bool isSaved;

    /// <summary>
    /// Most recently entered car collider; only its exit restores the limits or forces the view.
    /// </summary>
    private Collider currentCarTrigger;
    /// <summary>
    /// Camera-settings zone last entered and not yet left; null when there is none.
    /// </summary>
    private Collider currentCameraTrigger;
    /// <summary>
    /// Car colliders now inside, so overlapping colliders enter and leave as one car.
    /// </summary>
    private int carCounter;

    // The back view until a camera-settings trigger records where the camera came in.
    private RelativePosition cameraEntrancePosition = RelativePosition.Back;

    /// <summary>
    /// -1 if the layer name is not defined, which matches no object's layer.
    /// </summary>
    private int carLayer;
    private int cameraLayer;

    private void Awake () {
        LevelCompletionController.GameManagerLoadedEvent += HandleGameManagerLoadedEvent;
        LevelEventController.GameFinished += HandleGameFinished;
        LevelEventController.levelLoaded += HandleLevelLoaded;

        carLayer = LayerMask.NameToLayer("Car");
        cameraLayer = LayerMask.NameToLayer("CameraSettings");
    }

    /// <summary>
    /// Only the position, distance and pitch are set; yaw keeps its default 0.
    /// </summary>
    private void HandleGameManagerLoadedEvent () {
        OutsideCameraSetting currentCameraSetting = new OutsideCameraSetting(cameraEntrancePosition);
        currentCameraSetting.distance = distanceMax;
        currentCameraSetting.pitchAngle = pitchAngleMax;
        CameraSettingsManager.Instance.ForceCameraPosition(currentCameraSetting);
    }

    private void OnDestroy () {

        foreach (Collider collider in GetComponents<Collider>()) {
            collider.enabled = false;
        }
    }

    private void HandleGameFinished () {
        SaveSettings();
        LevelEventController.GameFinished -= HandleGameFinished;
        LevelCompletionController.GameManagerLoadedEvent -= HandleGameManagerLoadedEvent;
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }

    private void HandleLevelLoaded () {
        // Loading a level only unsubscribes; the game-finished handler unsubscribes itself and the
        // other two.
        LevelEventController.GameFinished -= HandleGameFinished;
        LevelCompletionController.GameManagerLoadedEvent -= HandleGameManagerLoadedEvent;
        LevelEventController.levelLoaded -= HandleLevelLoaded;
    }

    private void OnTriggerEnter (Collider other) {
        if (other.gameObject.layer == carLayer) {
            currentCarTrigger = other;
            carCounter++;
        } else if (other.gameObject.layer == cameraLayer) {
            currentCameraTrigger = other;
            CameraSettings setting = other.gameObject.GetComponent<CameraSettings>();
            // Only a zone met while no car collider is inside sets the entrance view.
            if (carCounter == 0) {
                cameraEntrancePosition = setting.placedRelatively;
            }

        }
    }

    private void OnTriggerExit (Collider other) {
        if (other.gameObject.layer == carLayer) {
            carCounter--;
            if (other == currentCarTrigger) {
                currentCarTrigger = null;
                // Another car collider is still inside, so the saved limits come back; that
                // happens only if a game finish saved them.
                if (carCounter != 0) {
                    RestoreToSavedSettings();
                } else {
                    // No car collider and no current zone remain, so the camera is forced to the
                    // entrance view.
                    if (currentCameraTrigger == null) {
                        OutsideCameraSetting currentCameraSetting = new OutsideCameraSetting(cameraEntrancePosition);
                        currentCameraSetting.distance = distanceMax;
                        currentCameraSetting.pitchAngle = pitchAngleMax;
                        CameraSettingsManager.Instance.ForceCameraPosition(currentCameraSetting);
                    }
                }
            }
        } else if (other.gameObject.layer == cameraLayer) {
            // Leaving a camera zone adopts that zone's limits; the current one is no longer current.
            if (other == currentCameraTrigger) {
                currentCameraTrigger = null;
            }
            heightMax = other.gameObject.GetComponent<CameraSettings>().heightMax;
            pitchAngleMin = other.gameObject.GetComponent<CameraSettings>().pitchAngleMin;
            pitchAngleMax = other.gameObject.GetComponent<CameraSettings>().pitchAngleMax;
            distanceMax = other.gameObject.GetComponent<CameraSettings>().distanceMax;
        }
    }

    /// <summary>
    /// Copies the four limits into the temp fields once; isSaved keeps a second finish from
    /// overwriting them until a restore clears it. The public fields are written back with their
    /// own values and do not change.
    /// </summary>
    private void SaveSettings () {
        if (isSaved == false) {
            isSaved = true;
            float heightValue = heightMax;
            float pitchMinValue = pitchAngleMin;
            float pitchMaxValue = pitchAngleMax;
            float distanceValue = distanceMax;

            heightMax = heightValue;
            heightTemp = heightTempMax = heightValue;
            pitchAngleMin = pitchMinValue;
            pitchAngleTemp = pitchMinValue;
            pitchAngleTempMax = pitchMaxValue;
            pitchAngleTempMin = pitchMinValue;
            pitchAngleMax = pitchMaxValue;
            distanceMax = distanceValue;
            distanceTemp = distanceTempMax = distanceValue;

        }
    }

    /// <summary>
    /// Puts back height, pitch min and max and distance from the temps and clears isSaved, so the
    /// next SaveSettings saves again.
    /// </summary>
    private void RestoreToSavedSettings () {
        if (isSaved) {
            isSaved = false;
            heightMax = heightTemp;
            pitchAngleMin = pitchAngleTemp;
            pitchAngleMax = pitchAngleTempMax;
            distanceMax = distanceTemp;
        }
    }

    protected override void ElementParametersLoaded () {
    }

    protected override void ElementParametersSaving () {
    }
}
