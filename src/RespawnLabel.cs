using UnityEngine;

/// <summary>
/// The texts of the respawn and purchase screens, set in the scene; main is the one awake.
/// </summary>
public class RespawnLabel : MonoBehaviour
{
	public static RespawnLabel main;

	public string buyButton = "Buy";
	public string cancelButton = "Cancel";
	public string iapTitle = "Purchase";
	public string iapDesc1 = "Buy for {0}?";
	public string iapDesc3 = "Buy for {0} RUB?";

	void Awake()
	{
		main = this;
	}
}
