/*
 * Serializable settings for a vehicle: steering settings and camera settings. The camera settings
 * hold a cab camera placement, per-position outside camera settings and the range of the outside
 * distance.
 */
using UnityEngine;

[System.Serializable]
public class VehicleSettings {
    public VehicleSteeringSettings steeringSettings;
    public CarCameraSettings cameraSettings;
}

[System.Serializable]
public class CarCameraSettings {
    public bool useMirrors;
    public CabCameraPlacement cabCameraPlacement;
    public OutsideCameraSetting[] outsideCameraPositions;
    public float outsideMinDistance;
    public float outsideMaxDistance;
}

[System.Serializable]
public class OutsideCameraSetting {
    public RelativePosition relativePosition;
    public float yawAngle;
    public float distance;
    public float pitchAngle;
    public CameraTarget target;

    /// <summary>
    /// The parameterless form lets Unity's serializer create instances.
    /// </summary>
    public OutsideCameraSetting () {
    }

    /// <summary>
    /// Only the position is set; yaw, distance and pitch start at 0, and CameraSettingsCollider
    /// fills distance and pitch afterwards.
    /// </summary>
    public OutsideCameraSetting (RelativePosition position) {
        relativePosition = position;
    }

    public OutsideCameraSetting (OutsideCameraSetting settings) {
        relativePosition = settings.relativePosition;
        yawAngle = settings.yawAngle;
        distance = settings.distance;
        pitchAngle = settings.pitchAngle;
        target = settings.target;
    }

    /// <summary>
    /// defaultPitch becomes pitchAngle, and relativePosition keeps its default value.
    /// </summary>
    public OutsideCameraSetting (float yawAngle, float distance, float height, float defaultPitch, CameraTarget target) {
        this.yawAngle = yawAngle;
        this.distance = distance;
        this.pitchAngle = defaultPitch;
        this.target = target;
    }
}

[System.Serializable]
public class CabCameraPlacement {
    public TransformValue cabSensorOffset;
    public TransformValue mirrorPlacement;
}

[System.Serializable]
public class VehicleSteeringSettings {
    public float steerTimeDeviation;
    public int maxSteeringWheelRotation;
    public SteeringSetupName steeringSetup;
    public bool manualReverse;
}
