/*
 * Copies the saved TotalKills and TotalPoints into four TextMesh objects, Kills and Points plus
 * Kills2 and Points2, so two menu panels show the same totals.
 */
using UnityEngine;

// Script to detect how many kills the player has got and display clip board in customization
[System.Serializable]
public class MenuKillDisplay : MonoBehaviour
{

    /// <summary>
    /// Runs on every OnGUI call, which can happen several times a frame, so each call repeats four
    /// Find lookups. Adding the int to an empty string turns it into text, e.g. 1500 becomes
    /// "1500".
    /// </summary>
    public virtual void OnGUI()
    {
        ((TextMesh)GameObject.Find("Kills").GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TotalKills"));
        ((TextMesh)GameObject.Find("Points").GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TotalPoints"));


        ((TextMesh)GameObject.Find("Kills2").GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TotalKills"));
        ((TextMesh)GameObject.Find("Points2").GetComponent(typeof(TextMesh))).text = Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TotalPoints"));
    }

    public virtual void Main()
    {
    }
}
