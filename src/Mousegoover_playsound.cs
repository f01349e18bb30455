/*
 * Hovering turns the object gray and plays whatever clip its AudioSource already holds; leaving
 * turns it white again.
 */
using UnityEngine;

public class Mousegoover_playsound : MonoBehaviour {

	public void OnMouseEnter(){
		renderer.material.color = Color.gray;
		audio.Play ();
	}
	
	public void OnMouseExit(){
		renderer.material.color = Color.white;
	}
}
