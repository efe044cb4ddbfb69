/*
 * Draws an icon label, an eighth of the screen in size, at the bottom centre shifted 20 pixels
 * left, on every GUI pass and without rotation.
 */
using UnityEngine;

[System.Serializable]
public class StrofometroKantran : MonoBehaviour {
	
	public GUISkin GuiSkin0;
	public Texture icon;
	
	
	
	public virtual void OnGUI () 
	
	
	{
		GUI.skin = GuiSkin0;
				
		GUI.Label (new Rect (Screen.width/2 - Screen.height/8/2-20, Screen.height/1-Screen.height/8/2, Screen.width/8, Screen.height/8), new GUIContent (icon));
	
	}
	
	
	//Declare some vars.
	private float rotAngle;
	
	private Vector2 pivotPoint;
}
