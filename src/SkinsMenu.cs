using UnityEngine;

/// <summary>
/// Runs every frame; when several skins are unlocked the last check wins, so Construction overrides
/// Alien, Astronaut and Recon. A missing pref reads as 0.
/// </summary>
[System.Serializable]
public class SkinsMenu : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture reconTexture;
    public UnityEngine.Texture astronautTexture;
    public UnityEngine.Texture alienTexture;
    public UnityEngine.Texture constructionTexture;

    public SkinsMenu()
    {
    }

    public virtual void Update()
    {
        if (UnityEngine.PlayerPrefs.GetInt("ReconUnlocked") == 1)
            UnityEngine.GameObject.Find("main_player_lorez").GetComponent<UnityEngine.Renderer>().material.mainTexture = reconTexture;
        if (UnityEngine.PlayerPrefs.GetInt("AstronautUnlocked") == 1)
            UnityEngine.GameObject.Find("main_player_lorez").GetComponent<UnityEngine.Renderer>().material.mainTexture = astronautTexture;
        if (UnityEngine.PlayerPrefs.GetInt("AlienUnlocked") == 1)
            UnityEngine.GameObject.Find("main_player_lorez").GetComponent<UnityEngine.Renderer>().material.mainTexture = alienTexture;
        if (UnityEngine.PlayerPrefs.GetInt("ConstructionUnlocked") == 1)
            UnityEngine.GameObject.Find("main_player_lorez").GetComponent<UnityEngine.Renderer>().material.mainTexture = constructionTexture;
    }
}
