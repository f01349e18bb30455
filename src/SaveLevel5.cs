/*
 * On start, saves NewLevel5Save as 1, which Level5Button checks to unlock mission 5.
 */
using UnityEngine;

[System.Serializable]
public class SaveLevel5 : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        PlayerPrefs.SetInt("NewLevel5Save", 1);

    }

    public virtual void Main()
    {
    }
}
