/*
 * Mouse-driven menu button: hover greys it and plays its audio, exit restores white, and clicking
 * loads the "Mission 1 Intro" scene.
 */
using UnityEngine;

[System.Serializable]
public class Level1Button : MonoBehaviour
{
    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.grey;
        audio.Play();
    }
    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }
    public virtual void OnMouseDown()
    {
        Application.LoadLevel("Mission 1 Intro");
    }
    public virtual void Main()
    {
    }
}
