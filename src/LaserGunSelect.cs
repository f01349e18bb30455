/*
 * Laser gun button unlocked above 999 TotalPoints, at which point Start hides LockedLaser.
 * Hovering tints it green and shows LaserGunModel even while it is locked.
 */
using UnityEngine;

[System.Serializable]
public class LaserGunSelect : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("TotalPoints") > 999)
        {
            GameObject.Find("LockedLaser").renderer.enabled = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.green;
        GameObject.Find("LaserGunModel").renderer.enabled = true;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
        GameObject.Find("LaserGunModel").renderer.enabled = false;
    }

    public virtual void OnMouseDown()
    {
        // Uses the same threshold as Start, so at 999 points a click does nothing; otherwise it
        // sets LaserGunSelected and clears the other two weapon flags.
        if (PlayerPrefs.GetInt("TotalPoints") > 999)
        {
            PlayerPrefs.SetInt("MachineGunSelected", 0);
            PlayerPrefs.SetInt("RocketLauncherSelected", 0);
            PlayerPrefs.SetInt("LaserGunSelected", 1);
        }
    }

    public virtual void Main()
    {
    }
}
