/*
 * Draws an icon label near the bottom centre of the screen as a speedometer needle. It is rotated
 * about the bottom-centre point by five times the shared speed value.
 */
using UnityEngine;

[System.Serializable]
public class StrofometroDiktis : MonoBehaviour {
	
	public GUISkin GuiSkin0;
	public Texture icon;
	
	
	
	public virtual void OnGUI () 
	
	
	{
			GUI.skin = GuiSkin0;

		pivotPoint = new Vector2(Screen.width/2,Screen.height/1);
		GUIUtility.RotateAroundPivot(rotAngle, pivotPoint);
		
		GUI.Label (new Rect (Screen.width/2 - Screen.height/9/2, Screen.height/1-Screen.height/9/2, Screen.width/9, Screen.height/9), new GUIContent (icon));
			
		// The angle is set after drawing, so each pass uses the angle from the previous one.
		rotAngle = PlayerCar_SUBARU.RigidbodyVelocityMagnitude * 5;
		
	}
	
	
	//Declare some vars.
	private float rotAngle;
	
	private Vector2 pivotPoint;
}
