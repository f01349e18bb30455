/*
 * Unlocks the alien skin: once saved TotalPoints exceed 1499, Start hides LockedAlien and a click
 * saves AlienUnlocked as 1. Hovering tints the button green whether or not it is unlocked.
 */
using UnityEngine;

// Script for alien skin unlocking
[System.Serializable]
public class Alien : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("TotalPoints") > 1499)
        {
            GameObject.Find("LockedAlien").renderer.enabled = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.green;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }

    public virtual void OnMouseUp()
    {
        if (PlayerPrefs.GetInt("TotalPoints") > 1499)
        {
            // The other three skin flags are cleared, so SkinsDetection applies the alien texture
            // rather than another one.
            PlayerPrefs.SetInt("AlienUnlocked", 1);
            PlayerPrefs.SetInt("ReconUnlocked", 0);
            PlayerPrefs.SetInt("AstronautUnlocked", 0);
            PlayerPrefs.SetInt("ConstructionUnlocked", 0);
        }
    }

    public virtual void Main()
    {
    }
}
