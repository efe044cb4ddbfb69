/*
 * In the editor, draws a radius-1 sphere at this object and at each child, since
 * GetComponentsInChildren includes the object's own Transform.
 */
using System;
using UnityEngine;

[Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		Component[] waypoints = gameObject.GetComponentsInChildren(typeof(Transform));

		foreach (Component waypoint in waypoints)
		{
			Gizmos.DrawSphere(((Transform)waypoint).position, 1);
		}
	}

	public virtual void Main()
	{
	}
}
