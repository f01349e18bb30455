using UnityEngine;

[System.Serializable]
public class UnlockEverything : UnityEngine.MonoBehaviour
{
    public UnlockEverything()
    {
    }

    /// <summary>
    /// Overwrites any saved TotalPoints with 10000 each time this object starts.
    /// </summary>
    public virtual void Start() => UnityEngine.PlayerPrefs.SetInt("TotalPoints", 10000);
}
