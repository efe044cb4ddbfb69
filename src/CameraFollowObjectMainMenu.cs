using System;
using UnityEngine;

[Serializable]
public class CameraFollowObjectMainMenu : MonoBehaviour
{
	public Transform target;

	public float distance;
	public float height;
	public float heightDamping;
	public float rotationDamping;

	public CameraFollowObjectMainMenu()
	{
		this.distance = 10f;
		this.height = 5f;
		this.heightDamping = 2f;
		this.rotationDamping = 3f;
	}

	public virtual void LateUpdate()
	{
		if (!target)
		{
			return;
		}
		float b = target.eulerAngles.y;
		float num = target.position.y + height;
		float a = transform.eulerAngles.y;
		float num2 = transform.position.y;
		a = Mathf.LerpAngle(a, b + 90, rotationDamping * Time.deltaTime * 0.45f);
		num2 = Mathf.Lerp(num2, num, heightDamping * Time.deltaTime);
		Quaternion quaternion = Quaternion.Euler(0, a, 0);
		transform.position = target.position;
		transform.position -= quaternion * Vector3.forward * distance;
		Vector3 position = transform.position;
		position.y = num2;
		transform.position = position;
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
