/*
 * Switches the car camera between views chosen by eight position buttons. Start finds the
 * CarCameras and the buttons, keyed by their relativePosition, subscribes to them, clears them all
 * and picks the back view. A button turning on sets the camera type, with free move kept apart and
 * a blocked top view falling back to Outside, and then moves the outside camera to that button's
 * position. ForceCameraPosition lets level elements push a whole setting, and Update reports the
 * current position and type every frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CameraSettingsManager : MonoBehaviour {
    public Camera cabinCamera;
    /// <summary>
    /// One button per position; a later button with the same position replaces the earlier one.
    /// </summary>
    Dictionary<RelativePosition, CameraPositionButton> buttons = new Dictionary<RelativePosition, CameraPositionButton>();
    /// <summary>
    /// Position of the last button turned on, or Back after InitSettings.
    /// </summary>
    RelativePosition currentPosition;
    CameraType currentType;
    float offsetDistance;
    private static CameraSettingsManager instance;

    public event Action<RelativePosition, CameraType> CameraPositionChanged;
    
    private bool blockTopView;

    public static CameraSettingsManager Instance {
        get {
            return instance;
        }
    }
    
    public CarCameras CarCamera { get; private set; }
    
    public Camera CabCamera { get; private set; }
    
    /// <summary>
    /// Write-only. Blocking while the top type is current moves the camera to the back position and
    /// turns the back button on; later top-type requests become Outside.
    /// </summary>
    public bool BlockTopView {
        set {
            this.blockTopView = value;
            if (blockTopView && currentType == CameraType.TopType)
            {
                SetCameraPosition(RelativePosition.Back);
            }
        }
    }

    
    private void Awake () 
    {
        // Each Awake overwrites Instance, so the last manager to wake is the one others reach.
        instance = this;
    }

    /// <summary>
    /// The buttons are found once the menus have opened the HUD that holds them.
    /// </summary>
    private void Start () 
    {
        InitSettings();
    }

    private void OnDestroy () {
        // Unsubscribes only when all eight positions were found, since the Dictionary indexer
        // throws for a missing key.
        if (buttons.Count != 8) {

            return;
        }

        buttons[RelativePosition.Back].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.LeftBack].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.RightBack].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.TopBack].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.TopLeftBack].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.TopRightBack].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.DnL].StateChange -= HandleButtonStateChange;
        buttons[RelativePosition.DnR].StateChange -= HandleButtonStateChange;
    }

    private void Update () {
        // Listeners hear the current position and type every frame, whether or not either changed.
        OnCameraPositionChanged(currentPosition, currentType);
    }

    private void InitButtonEvents () {

        buttons[RelativePosition.Back].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.LeftBack].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.RightBack].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.TopBack].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.TopLeftBack].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.TopRightBack].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.DnL].StateChange += HandleButtonStateChange;
        buttons[RelativePosition.DnR].StateChange += HandleButtonStateChange;

    }

    /// <summary>
    /// Finds the car camera and the eight position buttons, listens to them, and starts with the
    /// back view.
    /// </summary>
    private void InitSettings () {
        CarCamera = FindObjectOfType<CarCameras>();
        CabCamera = cabinCamera;
        foreach (CameraPositionButton button in FindObjectsOfType<CameraPositionButton>()) {
            buttons[button.relativePosition] = button;
        }
        InitButtonEvents();
        // All buttons are cleared before the back view is set, so Back ends up the only button on.
        SetButtonState();
        currentPosition = RelativePosition.Back;
        SetCameraPosition(RelativePosition.Back);
    }

    private void SetButtonState () {

        if (buttons.Count != 8) {

            return;
        }

        buttons[RelativePosition.Back].state = false;
        buttons[RelativePosition.LeftBack].state = false;
        buttons[RelativePosition.RightBack].state = false;
        buttons[RelativePosition.TopBack].state = false;
        buttons[RelativePosition.TopLeftBack].state = false;
        buttons[RelativePosition.TopRightBack].state = false;
        buttons[RelativePosition.DnL].state = false;
        buttons[RelativePosition.DnR].state = false;

    }

    /// <summary>
    /// Turn-off events are ignored; only a button being switched on picks the type and the
    /// position. The state is read from the button, not the argument.
    /// </summary>
    private void HandleButtonStateChange (bool state, SwitchButton button) {

        CameraPositionButton position = button as CameraPositionButton;

        if (!position.state)
            return;

        if (position.cameraType == CameraType.FreeType) {
            SetFreeMoveMode();
        } else {
            ChangeCameraType(position.cameraType);
        }

        currentPosition = position.relativePosition;
        SetOutsideCameraPosition(position.relativePosition);
    }

    private void SetFreeMoveMode () {
        ChangeCameraType(CameraType.FreeType);
    }

    /// <summary>
    /// A top-view request while BlockTopView is set becomes the plain Outside type; every other
    /// type passes through.
    /// </summary>
    public void ChangeCameraType (CameraType cameraType) {
        if (cameraType == CameraType.TopType && blockTopView) {
                
                SetCameraType(CameraType.Outside);
            }
            else
            SetCameraType(cameraType);
    }

    /// <summary>
    /// currentType changes even when no CarCameras was found, so Update still reports the requested
    /// type.
    /// </summary>
    private void SetCameraType (CameraType cameraType) {
        if (CarCamera != null) {
            CarCamera.SetTypeCamera(cameraType);
        }
        currentType = cameraType;
        
    }

    /// <summary>
    /// A null setting from CarCameras leaves the camera as it is.
    /// </summary>
    public void SetOutsideCameraPosition (RelativePosition position) {
        if (CarCamera != null) {
            SetCameraParameters(CarCamera.SetNewPositionOfCamera(position));
        }
    }

    /// <summary>
    /// Unlike SetOutsideCameraPosition it also turns the position's button on, so that position
    /// must be in the dictionary.
    /// </summary>
    public void SetCameraPosition (RelativePosition position) {
         SetOutsideCameraPosition(position);
        buttons[position].state = true;
    }

    private void SetCameraParameters (OutsideCameraSetting cameraSetting) {
        if (cameraSetting != null) {
            CarCamera.SetCameraParameters(cameraSetting);
        }
        
    }

    /// <summary>
    /// Sets the idle and base distances to the setting's distance, hands the whole setting to
    /// SetTypeOfOutsideCamera, and moves the on state from the current button to the setting's
    /// position. ForceState is true only while these steps run; currentPosition itself is left
    /// unchanged.
    /// </summary>
    public void ForceCameraPosition (OutsideCameraSetting cameraSetting) {
        CarCamera.ForceState = true;
        CarCamera.units.OutsideDistanceCameraIdle = cameraSetting.distance;
        CarCamera.SetTypeOfOutsideCamera(cameraSetting, 1);
        CarCamera.baseCameraDistance = cameraSetting.distance;
        buttons[currentPosition].state = false;
        buttons[cameraSetting.relativePosition].state = true;
        CarCamera.ForceState = false;
    }

    private void OnCameraPositionChanged (RelativePosition position, CameraType type) {
        if (CameraPositionChanged != null) {

            CameraPositionChanged(position, type);
        }
    }
}
