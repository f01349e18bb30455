/*
 * Menu item that turns gray while hovered, returns to white on exit, and loads "First Mission" on
 * mouse release.
 */
using UnityEngine;

public class Load_Mission_1 : MonoBehaviour {
	
	public void OnMouseEnter(){
		renderer.material.color = Color.gray;
	}
	
	public void OnMouseExit(){
		renderer.material.color = Color.white;
	}
	
	public void OnMouseUp(){
   		
		Application.LoadLevel ("First Mission");
	}
}
