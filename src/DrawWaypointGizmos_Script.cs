using System;
using UnityEngine;

[Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour
{
	public virtual void OnDrawGizmos()
	{
		Component[] componentsInChildren = gameObject.GetComponentsInChildren(typeof(Transform));

		foreach (Component c in componentsInChildren)
		{
			Gizmos.DrawSphere(((Transform)c).position, 1);
		}
	}

	public virtual void Main()
	{
	}
}
