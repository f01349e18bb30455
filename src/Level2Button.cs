/*
 * Mission 2 menu button: hover greys it and plays its audio, exit restores white, and clicking
 * loads the intro only when unlocked.
 */
using UnityEngine;

[System.Serializable]
public class Level2Button : MonoBehaviour
{
    public virtual void Start()
    {
        // Unlocked means the saved key equals 1; a missing key reads as 0, so the lock overlay
        // stays visible.
        if (PlayerPrefs.GetInt("NewLevel2Save") == 1)
        {
            GameObject.Find("Level2Locked").renderer.enabled = false;
        }
    }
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
        // Same check as Start, so a click while locked does nothing.
        if (PlayerPrefs.GetInt("NewLevel2Save") == 1)
        {
            Application.LoadLevel("Mission 2 Intro");
        }
    }
    public virtual void Main()
    {
    }
}
