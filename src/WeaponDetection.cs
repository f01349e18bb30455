/*
 * At start, enables one firing component and disables the other two, based on which
 * weapon-selection flag is set in PlayerPrefs. Each component is found by type name on one of
 * three named spawn points and switched through Boo runtime property setting, so its type need not
 * be known at compile time.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class WeaponDetection : MonoBehaviour
{
    /// <summary>
    /// The flags are checked in order with no else, so if several equal 1, the last matching block
    /// decides: laser over rocket over machine gun. If none is set, every component keeps its scene
    /// state.
    /// </summary>
    public virtual void Start()
    {
        if (PlayerPrefs.GetInt("MachineGunSelected") == 1)
        {
            RuntimeServices.SetProperty(GameObject.Find("spawnPoint").GetComponent("NormalFire"), "enabled", true);
            RuntimeServices.SetProperty(GameObject.Find("missileSpawnPoint").GetComponent("MissileFire"), "enabled", false);
            RuntimeServices.SetProperty(GameObject.Find("laserSpawnPoint").GetComponent("LaserFire"), "enabled", false);

        }
        if (PlayerPrefs.GetInt("RocketLauncherSelected") == 1)
        {
            RuntimeServices.SetProperty(GameObject.Find("missileSpawnPoint").GetComponent("MissileFire"), "enabled", true);
            RuntimeServices.SetProperty(GameObject.Find("spawnPoint").GetComponent("NormalFire"), "enabled", false);
            RuntimeServices.SetProperty(GameObject.Find("laserSpawnPoint").GetComponent("LaserFire"), "enabled", false);
        }
        if (PlayerPrefs.GetInt("LaserGunSelected") == 1)
        {
            RuntimeServices.SetProperty(GameObject.Find("laserSpawnPoint").GetComponent("LaserFire"), "enabled", true);
            RuntimeServices.SetProperty(GameObject.Find("missileSpawnPoint").GetComponent("MissileFire"), "enabled", false);
            RuntimeServices.SetProperty(GameObject.Find("spawnPoint").GetComponent("NormalFire"), "enabled", false);
        }
    }
}
