using System;
[System.Serializable]
public class MissileTrajectory : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject explosion;
	public virtual  void  FixedUpdate() {
		// A constant force of 200 is applied along the missile's forward axis every physics step,
		// so speed keeps rising while it flies.
		rigidbody.AddForce(transform.TransformDirection(UnityEngine.Vector3.forward) * 200.0f);
	}
	
	public virtual  void  OnCollisionEnter(UnityEngine.Collision collision) {
		/*
			Instantiate an explosion effect at the gameObjects position and
			rotation, then destroy the missile and the object it collided with.
			
			Note - I've added a object tag check here to only destroy the
			       object with the "enemy" tag applied. This could easily be
			       changed if you want it to destroy anything in the scene.
		*/
		UnityEngine.ContactPoint contac = collision.contacts[0];
		// The explosion uses the first contact and is pushed 5 units out along its normal, then
		// removed after 2 seconds.
		UnityEngine.GameObject explosionOBJ = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.explosion, contac.point + contac.normal * 5, UnityEngine.Quaternion.identity);
		if (collision.gameObject.tag == "enemy") {
			UnityEngine.Object.Destroy(collision.gameObject);
		}
		UnityEngine.Object.Destroy(explosionOBJ, 2);
		// The missile is destroyed on any collision; only targets tagged "enemy" are destroyed
		// with it.
		UnityEngine.Object.Destroy(this.gameObject);
	}
	
	public virtual  void  Main() {
	}
}
