// Stand-in for the incentive lander of another product (ElvoVik's IncentsLander, outside code that
// can't be had): the panel that holds the VIP club's page; its thanks-close hides the panel.
using UnityEngine;

namespace ElvoVik.IncentsLander
{
	public class IncentLandManager : MonoBehaviour
	{
		public void HandleThanksClosePressed()
		{
			Debug.Log("IncentLandManager: " + name + " closed");
			gameObject.SetActive(false);
		}
	}
}
