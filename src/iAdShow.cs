/*
 * A component with no members, adding no behaviour when attached.
 */
using UnityEngine;

[System.Serializable]
public class iAdShow : MonoBehaviour {
	
}
