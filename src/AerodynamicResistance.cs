using System;
using UnityEngine;
using Random = UnityEngine.Random;

	public class AerodynamicResistance : MonoBehaviour
	{
		public float Cx = 0.35f; //drag coefficient
		public float Area = 1.9f; //affected area
        public float dragForce = 0;

        private Rigidbody body;
        private CarDynamics cardynamics;

		void Start ()
		{
			body = GetComponent<Rigidbody>();
			cardynamics = GetComponent<CarDynamics>();
		}
		/// <summary>
		/// Drag acts against the local velocity; 1.293 is air density. At 20 m/s:
		/// 0.5*1.293*0.35*1.9*400 ≈ 172 N.
		/// </summary>
		void FixedUpdate ()
		{
		//aerodynamic force magnitude: Fd=ρ*Cx*A*V2/2
        body.AddRelativeForce(-0.5f * 1.293f * Cx * Area * cardynamics.LocalVelocity.sqrMagnitude * cardynamics.LocalVelocity.normalized, ForceMode.Force);
        dragForce = (0.5f * 1.293f * Cx * Area * cardynamics.LocalVelocity.sqrMagnitude);
    }
	}
