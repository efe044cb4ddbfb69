/*
 * In the editor, draws a sphere of radius 1 at this object's position and at every descendant's,
 * marking the waypoint positions.
 */
using UnityEngine;

[System.Serializable]
public class AiDrawWaypointGizmosScript : MonoBehaviour {
	
	public virtual void OnDrawGizmos() {
		//for each child object of the waypoint container.
		//get the components of Type.transform, from all the objects.
		Component[] objects = gameObject.GetComponentsInChildren(typeof(Transform));
		//For each of the child objects found, draw a sphere at tx, ty, tand a size of 1.
		foreach(Transform potentialWaypoint in objects) { 
			Gizmos.DrawSphere(potentialWaypoint.position, 1f);
		}
	}
}
