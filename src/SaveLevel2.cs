using UnityEngine;

// When this script is loaded it saves level 2 as being passed so the player menu can select it
[System.Serializable]
public class SaveLevel2 : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        // Marks mission 2 as passed as soon as this object starts; Reset sets it back to 0.
        PlayerPrefs.SetInt("NewLevel2Save", 1);

    }

    public virtual void Main()
    {
    }
}
