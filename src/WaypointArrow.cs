using UnityEngine;

/// <summary>
/// Класс управления стрелкой, указывающей на цель.
/// </summary>
public class WaypointArrow: MonoBehaviour
{
    #region Прямые зависимости

    /// <summary>
    /// Трансфорт стрелки.
    /// </summary>
    public Transform ArrowTransform;
    
    /// <summary>
    /// Цель.
    /// </summary>
    public Transform target;

    /// <summary>
    /// Цель для парковки.
    /// </summary>
    public Transform parkingZone;
    
    #endregion

    #region Кэшированные данные

    /// <summary>
    /// Родительская машина.
    /// </summary>
    private Transform carParent;

    /// <summary>
    /// Временная стрелка.
    /// </summary>
    public Transform tempArrow = null;
    
    /// <summary>
    /// Обработать победу.
    /// </summary>
    private void HandleGameFinished()
    {
        // Spawns a copy of the temporary arrow where the real arrow is, only when a template is
        // set.
        if(tempArrow != null)
            ((GameObject) Object.Instantiate(tempArrow.gameObject)).transform.position = ArrowTransform.position;
    }
	
    /// <summary>
    /// Обработает загрузку уровня.
    /// </summary>
    private void HandleLevelLoaded()
    {
        // Once the finish is placed, the arrow points at the parking zone, if one is assigned.
        if(GameManager.Instance.isFinishPlaced)
        {
            if(parkingZone != null)
            {
                target = parkingZone;
            }
        }
        else
        {
            // Without a nitro controller but with a helicopter takeoff, the arrow targets the wind
            // turbine. If none is found, the target is left unchanged.
            if(FindObjectOfType<InRaceNitroController>() == null && FindObjectOfType<HelicopterTakeoff>() != null)
            {
                WindTurbine windTurbine = (WindTurbine) Object.FindObjectOfType(typeof(WindTurbine));
                if(windTurbine != null)
                {
                    target = windTurbine.transform;
                }
            }
        }            
    }
    #endregion

    #region Прямые Методы

    /// <summary>
    /// Awake this instance. 
    /// </summary>
    void Awake()
    {
        // The parent is taken as the car; the arrow is measured in the car's local frame.
        carParent = transform.parent;
        // Subscribes in Awake, so both managers' instances must already exist.
        GameManager.Instance.GameFinished += HandleGameFinished;
        GameManager.Instance.LevelLoaded += HandleLevelLoaded;
    }

    /// <summary>
    /// Обрабатвает уничтожение объекта и отписывает от события.
    /// </summary>
    void OnDestroy()
    {
        // Unsubscribing keeps the managers from calling into a destroyed object.
        if (GameManager.Instance == null)
            return;
        GameManager.Instance.GameFinished -= HandleGameFinished;
        GameManager.Instance.LevelLoaded -= HandleLevelLoaded;
    }
	
    /// <summary>
    /// Функция апдейта. Направляет стрелку на цель, если цель существует.
    /// </summary>
    void Update()
    {
        // The next waypoint while one is left to reach.
        if(WaypointManager.Instance.ActiveWaypoint != null)
        {
            target = WaypointManager.Instance.ActiveWaypoint.transform;
        }
        if(target == null)
        {
            return;
        }
        
        // World offset from the arrow to the target.
        Vector3 toTarget = target.position - transform.position;
        
        // Converted into the car's axes, so the angle follows the car's heading.
        Vector3 dLocPos = carParent.InverseTransformDirection(toTarget);

        // Height is dropped, so only the horizontal bearing counts. Vector3.Angle returns 0 to 180
        // degrees with no sign.
        float angle = Vector3.Angle(Vector3.forward, new Vector3(dLocPos.x, 0, dLocPos.z));
        
        // A target on the car's left gets a negative angle. For example, local (-1,0,1) gives -45.
        if (dLocPos.x < 0)
        {
            angle = -angle;
        }

        Vector3 rot = ArrowTransform.localEulerAngles;

        // Negated because the arrow turns on its local Z axis. The X tilt is kept and Y is reset
        // to zero.
        ArrowTransform.localEulerAngles = new Vector3(rot.x, 0.0f, -angle);
    }    
    #endregion
}
