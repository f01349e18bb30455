using UnityEngine;

/// <summary>
/// Holds the paused flag that Update (in Pause.Update.cs) flips with Escape; Start does nothing.
/// </summary>
public partial class Pause : MonoBehaviour {
	
	private bool paused = false;
	
	public void Start () {
		
	}
}
