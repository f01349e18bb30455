/*
 * Hovering turns the object gray and plays the hover clip. Mouse release loads no level; it plays
 * the MenuDownDouble animation on the object named MENU.
 */
using UnityEngine;

public class Mission_Select : MonoBehaviour {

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
		
		GameObject.Find("MENU").animation.Play("MenuDownDouble");
		}
}
