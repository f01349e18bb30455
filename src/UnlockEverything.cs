/*
 * On start, overwrites the stored TotalPoints preference with 10000.
 */
using UnityEngine;

[System.Serializable]
public class UnlockEverything : MonoBehaviour
{
    public virtual void Start() => PlayerPrefs.SetInt("TotalPoints", 10000);
}
