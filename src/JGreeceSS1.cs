/*
 * Component whose GUI, update and Main hooks are all empty, doing nothing.
 */
using UnityEngine;

[System.Serializable]
public class JGreeceSS1 : MonoBehaviour
{
	public virtual void OnGUI()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
