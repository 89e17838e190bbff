using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class WaterSurface : MonoBehaviour {
	
	public float waveFreq1 = 25.0f;
	public float waveXMotion1 = 0.0f;
	public float waveYMotion1 = 0.0f;

	public float waveFreq2 = 25.0f;
	public float waveXMotion2 = 0.0f;
	public float waveYMotion2 = 0.0f;

	public float waveFreq3 = 25.0f;
	public float waveXMotion3 = 0.0f;
	public float waveYMotion3 = 0.0f;

	public int waterDragFactor = 10000;
	
	public GameObject lowWater;
	public GameObject hqWater;
	
	void Start () {
		#if UNITY_IPHONE
			QualitySettings.pixelLightCount = 0;

			Debug.LogWarning("GAME_QUALITY: water no effects");
		#endif
		Destroy(hqWater);
		Debug.LogWarning("GAME_QUALITY: destoroy water");
	}

		
}
