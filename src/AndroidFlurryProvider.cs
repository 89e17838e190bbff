using UnityEngine;
using ex2D.util;

/// <summary>
/// Flurry analytics hook; it exposes no ad events, only start-up and pause handling.
/// </summary>
public class AndroidFlurryProvider : MonoBehaviour {

    public AndroidFlurryProvider () {}

	#region AdsProvider Members
	//Implementation of needed events and methods.
   	public void Initialize(Transform parent, string[] ids) {}
   	public void Initialize(string[] ids) {}
   	#endregion

   	/// <summary>
   	/// Unity calls this both when the app goes to the background and when it returns, with
   	/// pauseStatus giving the direction.
   	/// </summary>
   	void OnApplicationPause(bool pauseStatus) {}
}
