using UnityEngine;

/// <summary>
/// Holds a paused flag; Start does nothing.
/// </summary>
public class Pause : MonoBehaviour {
	
	private bool paused = false;
	
	public void Start () {
		
	}
}
