/*
 * Draws a 200 by 60 area holding a repeat button, a box and a slider. The button raises the
 * slider's maximum by 3 per second while held, the box shows the rounded value, and the slider
 * runs from 0 to that maximum.
 */
using UnityEngine;

[System.Serializable]
public class test : MonoBehaviour {
	
	public float sliderValue = 1.0f;
	public float maxSliderValue = 10.0f;
	
	public virtual void OnGUI() {
		GUILayout.BeginArea( new Rect( 0, 0, 200, 60 ) );
		GUILayout.BeginHorizontal();
		if ( GUILayout.RepeatButton( "Increase max\nSlider Value" ) ) {
			maxSliderValue += 3.0f * Time.deltaTime;
		}
		GUILayout.BeginVertical();
		GUILayout.Box( "Slider Value: " + Mathf.Round( sliderValue ) );
		sliderValue = GUILayout.HorizontalSlider( sliderValue, 0.0f, maxSliderValue );
		GUILayout.EndVertical();
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
	}

	public virtual void Update () {
	
	}
	
}
