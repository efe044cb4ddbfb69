/*
 * An empty behaviour with no fields; its Main does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Car_test : MonoBehaviour
{
	public virtual void Main()
	{
	}
}
