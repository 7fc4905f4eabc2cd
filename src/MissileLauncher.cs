using System;
[System.Serializable]
public class MissileLauncher : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject missile;
	public virtual  void  Update() {
		if (UnityEngine.Input.GetMouseButtonDown(0)) {
			/*
				Instantiate the missile off the front of the launcher and apply a
				forward force so that it flies towards the target.
				
				Note: We're specifically ignoring collisions between the missile
				and this object.
			*/
			UnityEngine.Vector3 spawnPoint = new UnityEngine.Vector3(0, -0.2f, 1) * 10;
			// The local offset (0, -2, 10) is converted to world space, which spawns the missile
			// ahead of and below the launcher in its own frame.
			spawnPoint = transform.TransformPoint(spawnPoint);
			UnityEngine.GameObject missileObj = (UnityEngine.GameObject)UnityEngine.Object.Instantiate(this.missile, spawnPoint, this.transform.rotation);
			// Both objects need colliders. Ignoring the pair stops the new missile from hitting
			// the launcher as it spawns.
			UnityEngine.Physics.IgnoreCollision(missileObj.collider, collider);
		}
	}
	
	public virtual  void  Main() {
	}
}
