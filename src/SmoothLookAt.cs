/*
 * Turns this object toward target in each LateUpdate, either eased by damping or snapped with
 * LookAt. Start freezes the rigidbody's rotation so that physics does not rotate it.
 */
using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour {

	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;

	public void LateUpdate () {
		if(target)
		{
			if(smooth)
			{
			    // Look at and dampen the rotation
			    Quaternion rotation = Quaternion.LookRotation(target.position - transform.position);
			    // Each frame covers Time.deltaTime * damping of the remaining angle, e.g. 0.02 * 6
			    // = 12%.
			    transform.rotation = Quaternion.Slerp( transform.rotation, rotation, Time.deltaTime * damping);
		    }
		    else
		    {
			    // Just lookat
			    transform.LookAt(target);
		    }
		}
	}

	public void Start () {
		// Make the rigid body not change rotation
		if (rigidbody)
			rigidbody.freezeRotation = true;
	}
}
