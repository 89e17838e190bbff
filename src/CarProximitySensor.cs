/*
 * Carries a RelativePosition set in the editor; its methods have empty bodies.
 */
using UnityEngine;

public class CarProximitySensor : MonoBehaviour {
    public RelativePosition relativePosition;

    private void Awake () {
    }

    private void OnDestroy () {
    }

    private void RegisterSensor () {
    }
}
