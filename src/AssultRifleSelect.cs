/*
 * Weapon button that tints green and shows AssultRifleModel while hovered, hiding it again on
 * exit. A click saves MachineGunSelected as 1 and the rocket launcher and laser flags as 0
 * whenever TotalPoints is zero or more.
 */
using UnityEngine;

// Script for assult rifle button in skins/weapons page
[System.Serializable]
public class AssultRifleSelect : MonoBehaviour
{

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.green;
        GameObject.Find("AssultRifleModel").renderer.enabled = true;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
        GameObject.Find("AssultRifleModel").renderer.enabled = false;
    }

    public virtual void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("TotalPoints") >= 0)
        {
            PlayerPrefs.SetInt("MachineGunSelected", 1);
            PlayerPrefs.SetInt("RocketLauncherSelected", 0);
            PlayerPrefs.SetInt("LaserGunSelected", 0);
        }
    }

    public virtual void Main()
    {
    }
}
