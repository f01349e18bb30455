/*
 * On start, saves NewLevel4Save as 1, which Level4Button checks to unlock mission 4.
 */
using UnityEngine;

[System.Serializable]
public class SaveLevel4 : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        PlayerPrefs.SetInt("NewLevel4Save", 1);

    }

    public virtual void Main()
    {
    }
}
