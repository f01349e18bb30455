using UnityEngine;

[System.Serializable]
public class FirstTimeScript : MonoBehaviour
{

    // Sets some playerprefs values on first load up
    public virtual void Start()
    {
        // FirstTime is 0 on a fresh save or after Reset, so these defaults apply once.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("FirstTime", 1);
            PlayerPrefs.SetInt("MachineGunSelected", 1);
        }
    }

    public virtual void Main()
    {
    }
}
