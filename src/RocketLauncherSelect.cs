/*
 * Rocket launcher button unlocked at 3000 points: with TotalPoints above 2999, Start hides
 * LockedRocket and clicks select it. Hovering tints the button green and shows RocketLauncherModel
 * regardless of the lock.
 */
using UnityEngine;

[System.Serializable]
public class RocketLauncherSelect : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("TotalPoints") > 2999)
        {
            GameObject.Find("LockedRocket").renderer.enabled = false;
        }
    }

    public virtual void OnMouseEnter()
    {
        renderer.material.color = Color.green;
        GameObject.Find("RocketLauncherModel").renderer.enabled = true;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
        GameObject.Find("RocketLauncherModel").renderer.enabled = false;
    }

    public virtual void OnMouseDown()
    {
        // Selecting sets RocketLauncherSelected to 1 and clears the other two weapon flags; at
        // 2999 points nothing changes.
        if (PlayerPrefs.GetInt("TotalPoints") > 2999)
        {
            PlayerPrefs.SetInt("MachineGunSelected", 0);
            PlayerPrefs.SetInt("RocketLauncherSelected", 1);
            PlayerPrefs.SetInt("LaserGunSelected", 0);
        }
    }

    public virtual void Main()
    {
    }
}
