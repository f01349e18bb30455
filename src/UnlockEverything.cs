using UnityEngine;

[System.Serializable]
public class UnlockEverything : MonoBehaviour
{
    public UnlockEverything()
    {
    }

    /// <summary>
    /// Overwrites any saved TotalPoints with 10000 each time this object starts.
    /// </summary>
    public virtual void Start() => PlayerPrefs.SetInt("TotalPoints", 10000);
}
