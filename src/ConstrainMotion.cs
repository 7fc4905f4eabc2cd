using System;
using UnityEngine;
[Serializable]
[AddComponentMenu ("Physics/Constrain Motion")]
	public class ConstrainMotion : MonoBehaviour
	{
		public bool xMotion = true;
		public bool yMotion = true;
		public bool zMotion = true;
		/// <summary>
		/// Runs in FixedUpdate to stay in step with physics. VelocityChange applies the vector as a
		/// direct velocity change, ignoring mass. This requires a Rigidbody on the object.
		/// </summary>
		public virtual void  FixedUpdate (){
		// Get local space velocity
		var locVelocity = transform.InverseTransformDirection(rigidbody.velocity);
		
		// Keep only the constrained axes: set the local velocity of each free axis to zero
		if (xMotion)
			locVelocity.x = 0;
		if (yMotion)
			locVelocity.y = 0;
		if (zMotion)
			locVelocity.z = 0;
		
		// Apply modified velocity in local space
		// Negating locVelocity means constrained axes will immediatly stop
		// because forces are added for (1 / Time.deltaTime) seconds.
		// The alternative would be to reduce the velocity
		rigidbody.AddRelativeForce(-locVelocity, ForceMode.VelocityChange);
		
	}
		public virtual void  Main (){}
	}
