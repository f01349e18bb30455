/*
 * Return button on the customization page: hovering plays Mouse_Go_Over_Sound through the object's
 * audio source and greys the button, and a click plays the MENU object's "MenuDown" animation.
 */
using UnityEngine;

// Script for the return button in customization
[System.Serializable]
public class ReturnCustomization : MonoBehaviour
{

    public AudioClip Mouse_Go_Over_Sound;


    public virtual void OnMouseEnter()
    {
        audio.clip = Mouse_Go_Over_Sound;
        audio.Play();
        renderer.material.color = Color.gray;

    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }

    public virtual void OnMouseDown()
    {
        GameObject.Find("MENU").animation.Play("MenuDown");
    }

    public virtual void Main()
    {
    }
}
