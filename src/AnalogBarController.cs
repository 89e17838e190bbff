/*
 * Drives a touch lever with two bar groups. Once the vehicle loads, the group chosen by the static
 * enableSteering flag is shown, and each frame a held finger is raycast against the green bars to
 * turn the hit point into a target value between -1 and 1. That value tilts the bars and sets the
 * lever's angle. It is also broadcast as OnVelocityChanged to this object and its children, where
 * AnalogInputHelper passes it to the vehicle's controller. Update waits for Init, which runs only
 * from the vehicle-loaded handler; while no finger is down the target is zero and the vehicle's
 * rigidbody velocity is set to zero every frame.
 */
using UnityEngine;

public class AnalogBarController : MonoBehaviour {
	
	/// <summary>
	/// Vertical levers read the hit's texture v and turn about z; horizontal ones read u and turn
	/// about y.
	/// </summary>
	public AnalogBarControllerType type;

	/// <summary>
	/// Shared by every instance; Init reads it to decide which bar group it shows.
	/// </summary>
	public static bool enableSteering = false;
	/// <summary>
	/// Scales the hit's offset from the texture centre before the clamp to -1..1.
	/// </summary>
	public float sensitivity = 0.5f;
	
	public Transform leverTrans;
	/// <summary>
	/// Its local angle when Init runs is taken as the far end of the lever's travel; leverTrans
	/// gives the near end.
	/// </summary>
	public Transform leverTrans_MAX;

	public Transform barRedParent;
	public Transform barGreenParent;
	
	/// <summary>
	/// When set, the broadcast value drops to zero while the vehicle's vertical speed exceeds
	/// velocityOnBarFactor times the value's size.
	/// </summary>
	public bool showRigidVelocityOnBars = false;
	/// <summary>
	/// Taken from the loaded vehicle; UpdateLeverValue writes its velocity while no finger is down.
	/// </summary>
	[HideInInspector] public Rigidbody rigid;
	public float velocityOnBarFactor = 20;

	public float deadZone = 0.1f;
	
	public enum AnalogBarControllerType{
		vertical,
		horizontal
	}
	/// <summary>
	/// Helpers found on active objects when Init ran, so the hidden bar group's helpers are not in
	/// it.
	/// </summary>
	private AnalogInputHelper[] inputHelpers;

	/// <summary>
	/// True from a touch-down until the claimed finger lifts or the component is disabled.
	/// </summary>
	private bool touchDown = false;
	private bool initialized = false;
	//after rigid is set and initialized
	private bool rigidIsSet = false;
	/// <summary>
	/// Camera of the latest touch-down; the raycast projects through it.
	/// </summary>
	private Camera observerCamera;

	/// <summary>
	/// -1 means no finger is claimed; the first finger down claims it, and only that finger's lift
	/// releases the lever.
	/// </summary>
	private int currentTouchFingerId = -1;

	/// <summary>
	/// Lever angles read in Init, z Euler angles for a vertical lever and y for a horizontal one,
	/// as 0..360 values.
	/// </summary>
	private float clampLeverValueMin = 0;
	private float clampLeverValueMax = 0;

	/// <summary>
	/// Span of the lever's travel in degrees, max minus min; it scales the hit offset into the
	/// target value.
	/// </summary>
	private float graduation;
	/// <summary>
	/// Last value broadcast as OnVelocityChanged, zero when the vertical-speed check cut it.
	/// </summary>
	public float value 				= 0;
	/// <summary>
	/// Lever position in -1..1 for the current frame; zero while no finger is down.
	/// </summary>
	private float targetValue 		= 0;
	private float defaultValue 		= 0;

	private bool ignoreDeadZone = false;
	private bool keyPressed = false;
	private bool isDeadZone = false;


	/// <summary>
	/// Both groups start hidden, so neither can be seen or hit until the vehicle loads and Init
	/// turns one on.
	/// </summary>
	void Awake(){
		
		barRedParent.parent.gameObject.SetActive(false);
		barGreenParent.parent.gameObject.SetActive(false);
		
	}
	
	void OnEnable () {
		
		// Each enable subscribes afresh; OnDisable and HandleGameFinished remove all four, and
		// HandleVehicleLoaded removes its own after the first call.
		LevelEventController.GameFinished += HandleGameFinished;
		LevelEventController.VehicleLoaded += HandleVehicleLoaded;
		
		ObserverTouchDispatcher.onObserverTouchDown += OnTouchDown;
		ObserverTouchDispatcher.onObserverTouchUp += OnTouchUp;
	}

	/// <summary>
	/// A disabled or destroyed lever lets go of the events and of its finger, whose lift it no
	/// longer hears; OnEnable takes the events again.
	/// </summary>
	void OnDisable () {
		
		LevelEventController.GameFinished -= HandleGameFinished;
		LevelEventController.VehicleLoaded -= HandleVehicleLoaded;
		
		ObserverTouchDispatcher.onObserverTouchDown -= OnTouchDown;
		ObserverTouchDispatcher.onObserverTouchUp -= OnTouchUp;
		currentTouchFingerId = -1;
		touchDown = false;
	}

	/// <summary>
	/// Does nothing while inactive; an inactive lever has already let go of the events in OnDisable.
	/// </summary>
	private void HandleGameFinished ()
	{
		
		if (!gameObject.activeInHierarchy)
			return;

		LevelEventController.GameFinished -= HandleGameFinished;
		LevelEventController.VehicleLoaded -= HandleVehicleLoaded;

		ObserverTouchDispatcher.onObserverTouchDown -= OnTouchDown;
		ObserverTouchDispatcher.onObserverTouchUp -= OnTouchUp;
	
	}
	
	/// <summary>
	/// Runs once. The bars and lever are zeroed before Init reads the lever's angles, so Init takes
	/// the lever's rest angle as zero.
	/// </summary>
	private void HandleVehicleLoaded ()
	{
		rigid = GameManager.Instance.Vehicle.GetComponent<Rigidbody>();
		ResetSlider();

		Init();
		LevelEventController.VehicleLoaded -= HandleVehicleLoaded;
	}

	/// <summary>
	/// Vertical bars are turned per child, as UpdateLeverValue turns them; horizontal bars are
	/// turned as whole groups.
	/// </summary>
	private void ResetSlider(){
		
		if( type == AnalogBarControllerType.vertical ){
			
			
			foreach( Transform child in barGreenParent )
				child.localRotation = Quaternion.Euler(0,0,0);
			
			foreach( Transform child in barRedParent )
				child.localRotation = Quaternion.Euler(0,0,0);
			
		} else {
			
			barGreenParent.localRotation = Quaternion.Euler(0,0,0);
			barRedParent.localRotation = Quaternion.Euler(0,0,0);
			
		}
		
		leverTrans.localRotation = Quaternion.Euler(0,0,0);
		
	}
	
	/// <summary>
	/// The bar group of the lever's kind is switched on, so GetComponentsInChildren finds its
	/// helpers and touches can hit it; the other group stays off.
	/// </summary>
	private void Init () {

		if(enableSteering)
			barRedParent.parent.gameObject.SetActive(true);
		else
			barGreenParent.parent.gameObject.SetActive(true);
		
		inputHelpers				= GetComponentsInChildren<AnalogInputHelper>();
		
		if( type == AnalogBarControllerType.vertical ){

			// ResetSlider has just zeroed leverTrans, so the minimum reads 0 and graduation equals
			// leverTrans_MAX's angle, e.g. 30 for a 30-degree maximum.
			clampLeverValueMin 		= leverTrans.localRotation.eulerAngles.z;
			clampLeverValueMax 		= leverTrans_MAX.localRotation.eulerAngles.z;
				
			foreach( AnalogInputHelper helper in inputHelpers ){
				
				// Inverted helpers start at their minimum angle and the others at their maximum;
				// otherSideValue holds the opposite end.
				if( helper.invert ){
					helper.value 		= helper.MinAngle;
					helper.otherSideValue = helper.MaxAngle;
				}else{
					helper.value 		= helper.MaxAngle;
					helper.otherSideValue = helper.MinAngle;
				}
				
			}
				
		} else {
			
			clampLeverValueMin 		= leverTrans.localRotation.eulerAngles.y;
			clampLeverValueMax 		= leverTrans_MAX.localRotation.eulerAngles.y;
				
		}
		
		graduation 				= clampLeverValueMax - clampLeverValueMin;

		initialized				= true;
		
		if(enableSteering){
			barGreenParent.parent.gameObject.SetActive(false);
			Debug.LogWarning("_SteeringController: enableSteering");
		}else{
			barRedParent.parent.gameObject.SetActive(false);
			Debug.LogWarning("_SteeringController: throttle");
		}

	}

	private void SetTargetValue(){

		float sum = 0;

		foreach( AnalogInputHelper helper in inputHelpers ){
			
			sum += helper.value;
			
		}

		targetValue = sum/inputHelpers.Length;

	}
	
	/// <summary>
	/// Ignored while a zero time scale pauses the game. A later finger does not take over the
	/// claimed id, but it does refresh the camera and the down flag.
	/// </summary>
	private void OnTouchDown (ObserverTouch touch) {
		if(Time.timeScale == 0)
			return;
		
		if( currentTouchFingerId == -1 ) currentTouchFingerId = touch.id;
		observerCamera = touch.camera;
		touchDown = true;
	}
	
	/// <summary>
	/// Other fingers lifting leave the lever held.
	/// </summary>
	private void OnTouchUp (ObserverTouch touch) {
		if (touch.id == currentTouchFingerId) {
			currentTouchFingerId = -1;
			touchDown = false;
		}

	}

	private void Update(){

		// Nothing runs before Init, which also means rigid is already set when UpdateLeverValue
		// writes it.
		if(!initialized)
			return;

		UpdateLeverValue();

	}

	private void UpdateLeverValue(){
		
		if(touchDown){
			
			// The ray goes through Input.mousePosition on the camera of the latest touch, out to
			// 1e9 units.
			Ray ray = observerCamera.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit; 
			if ( Physics.Raycast(ray,out hit, 1000000000) ){
				
				// Only hits on the green group or anything under it move the lever; any other hit
				// keeps the last target.
				if(hit.transform == barGreenParent || hit.transform.IsChildOf(barGreenParent)){
					
					if( type == AnalogBarControllerType.vertical ){
						// The texture coordinate is centred on 0.5: with graduation 30 and
						// sensitivity 0.5, v 0.55 gives 0.05 × 30 × 0.5 = 0.75, and v 0.6 gives
						// 1.5, clamped to 1.
						targetValue = Remap.clamp(((hit.textureCoord.y-0.5f) * graduation * sensitivity), -1, 1 );
					} else {
						targetValue = Remap.clamp(((hit.textureCoord.x-0.5f) * graduation * sensitivity), -1, 1 );
					}

					UpdateRigidVelocityOnBars(targetValue);

					// A target of 1 tilts vertical bars by -22.5 degrees about z and horizontal
					// ones by 15 degrees about y.
					if( type == AnalogBarControllerType.vertical ){
						
						foreach( Transform child in barGreenParent )
							child.localRotation = Quaternion.Euler(0, 0, -targetValue*22.5f);

						barRedParent.localRotation = Quaternion.Euler(0, 0, -targetValue*22.5f);
						
					} else {
						
						barGreenParent.localRotation = Quaternion.Euler(0, targetValue*15f, 0);
						barRedParent.localRotation = Quaternion.Euler(0, targetValue*15f, 0);
						
					}
					
					
				}
				
			}
			
		}else{
			
			// With no finger down the vehicle's velocity is zeroed every frame and the target
			// drops to zero.
			rigid.velocity = Vector3.zero;
			
			targetValue = 0;
			
		}
		
		if( type == AnalogBarControllerType.vertical ){

			float zValue = 0;
			
			// Maps the target through a base-2 log: 1 gives 23 - 0 = 23 degrees, and 0.5 gives 23
			// + 1/0.411 ≈ 25.4, clamped to 23.1. A target of 0 makes the log negative infinity, so
			// this test fails, zValue becomes positive infinity and the last branch clamps it to
			// 0.
			if( 23 - (Mathf.Log(targetValue, 2) / 0.411f) < 360 ){
				
				zValue = 23 - (Mathf.Log(targetValue, 2) / 0.411f);
				
			} else {
				
				zValue = 23 - (Mathf.Log(targetValue*-1, 2) / 0.411f);
				
			}		
			
			if( 23 - (Mathf.Log(targetValue, 2) / 0.411f) < 360 || targetValue < 0 ){
				
				leverTrans.localRotation = Quaternion.Euler ( 0, 0, Mathf.Clamp(zValue, 0, 23.1f) );
				
			} else {
				
				leverTrans.localRotation = Quaternion.Euler ( 0, 0, Mathf.Clamp(zValue, -23, 0) );
				
			}
				
		} else {
			
			// Eases the lever's y angle toward a point on its travel. With min 0 and max 60,
			// target 1 aims at 0, target 0 at 30 and target -1 at 60; each frame it moves 15 ×
			// deltaTime of the way and is then clamped to ±90.
			leverTrans.localRotation = Quaternion.Euler(0, Mathf.Clamp( Mathf.Lerp(leverTrans.localRotation.eulerAngles.y,  clampLeverValueMin + ( clampLeverValueMax - clampLeverValueMin ) * ( -targetValue + 1 ) * 0.5f, 15f * Time.deltaTime), -90f, 90f ), 0);
			
			
		}

	}

	#region INPUT

	private void SetInput(){

		foreach( AnalogInputHelper helper in inputHelpers ){

			if( !helper.initialized ){
				
				float minAngle 	= 0;
				float maxAngle 	= 0;
				
				minAngle 		= Mathf.Min(clampLeverValueMin, clampLeverValueMax)-360;
				maxAngle 		= Mathf.Max(clampLeverValueMin, clampLeverValueMax);
				
				
				//invert
				
				if( helper.invert ){
					
					helper.value 		= minAngle;
					helper.otherSideValue = maxAngle;
					
				}else{
					
					helper.value 		= maxAngle;
					helper.otherSideValue = minAngle;
					
				}
				
				helper.MinAngle 	= minAngle;
				helper.MaxAngle 	= maxAngle + 0;
				helper.DefaultAngle 	= 0;
				
				helper.initialized 	= true;
				
			}else{
				
				if(Mathf.Abs(Mathf.Round(defaultValue * 10) / 10 - Mathf.Round(targetValue * 10) / 10) < deadZone || Mathf.Abs(Mathf.Round(defaultValue * 10) / 10 - Mathf.Round(helper.otherSideValue * 10) / 10) < deadZone){
					//DEAD ZONE
					helper.inputController.SetInput( 0 );
					ignoreDeadZone = false;
					if(!isDeadZone){
						isDeadZone = true;
						
						if(keyPressed){
							this.gameObject.BroadcastMessage("OnVelocityChanged", 0, SendMessageOptions.DontRequireReceiver);
						}
						
					}

				}else{

					//NO DEAD ZONE
					helper.inputController.SetInput( 1 );
					ignoreDeadZone = true;

					if(isDeadZone){
						isDeadZone = false;

						if(keyPressed){
							this.gameObject.BroadcastMessage("OnVelocityChanged", value, SendMessageOptions.DontRequireReceiver);
						}
					}
					
					
				}
				
				helper.SetValue( targetValue );
				
			}
			
			if( !helper.inputController.IsPressed && !ignoreDeadZone ){
				
				helper.SetValue( defaultValue );
				
			}

		}

	}

	#endregion
	
	/// <summary>
	/// With the check on and a factor of 20, value 0.5 allows vertical speeds up to 10, so at 12
	/// both the broadcast and value are 0. With the check off the value goes out unchanged.
	/// </summary>
	private void UpdateRigidVelocityOnBars(float value){
		
		if( showRigidVelocityOnBars ){
			
			this.value = value;
			
			if(Mathf.Abs(rigid.velocity.y) <= velocityOnBarFactor*(Mathf.Abs(value))){
				
				this.value = value;
				this.gameObject.BroadcastMessage("OnVelocityChanged", value, SendMessageOptions.DontRequireReceiver);
				
			}else{
				
				this.value = 0;
				this.gameObject.BroadcastMessage("OnVelocityChanged", 0, SendMessageOptions.DontRequireReceiver);
				
			}

			return;
				
		} 
			
		this.value = value;
		this.gameObject.BroadcastMessage("OnVelocityChanged", value, SendMessageOptions.DontRequireReceiver);

	}
}
