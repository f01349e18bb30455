/*
 * Each frame, puts an unlocked skin texture on the material of the object named main_player_lorez,
 * chosen by flags stored in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class SkinsMenu : MonoBehaviour
{
    public Texture reconTexture;
    public Texture astronautTexture;
    public Texture alienTexture;
    public Texture constructionTexture;

    /// <summary>
    /// The checks run in order with no else, so the last unlocked flag wins; for example, Recon and
    /// Alien both set gives the alien texture, and with no flag set the texture stays unchanged.
    /// </summary>
    public virtual void Update()
    {
        if (PlayerPrefs.GetInt("ReconUnlocked") == 1)
            GameObject.Find("main_player_lorez").GetComponent<Renderer>().material.mainTexture = reconTexture;
        if (PlayerPrefs.GetInt("AstronautUnlocked") == 1)
            GameObject.Find("main_player_lorez").GetComponent<Renderer>().material.mainTexture = astronautTexture;
        if (PlayerPrefs.GetInt("AlienUnlocked") == 1)
            GameObject.Find("main_player_lorez").GetComponent<Renderer>().material.mainTexture = alienTexture;
        if (PlayerPrefs.GetInt("ConstructionUnlocked") == 1)
            GameObject.Find("main_player_lorez").GetComponent<Renderer>().material.mainTexture = constructionTexture;
    }
}
