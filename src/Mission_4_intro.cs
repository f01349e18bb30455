/*
 * Hovering turns the object gray and plays the assigned hover clip through its AudioSource.
 * Leaving restores white, and mouse release loads "Mission 4 Intro".
 */
using UnityEngine;

public class Mission_4_intro : MonoBehaviour {
	
	public AudioClip Mouse_Go_Over_Sound;
	public AudioClip Wall_Close;

	public void OnMouseEnter(){
		renderer.material.color = Color.gray;
		audio.clip = Mouse_Go_Over_Sound;
		audio.Play ();
	}
	
	public void OnMouseExit(){
		renderer.material.color = Color.white;
	}
	
	public void OnMouseUp(){
   		
		Application.LoadLevel ("Mission 4 Intro");
	}
}
