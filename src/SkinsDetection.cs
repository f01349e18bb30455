/*
 * Applies the saved player skin by setting main_player_lorez's main texture from whichever of four
 * unlock flags equals 1.
 */
using UnityEngine;

[System.Serializable]
public class SkinsDetection : MonoBehaviour
{

	public Texture reconTexture;
	public Texture astronautTexture;
	public Texture alienTexture;
	public Texture constructionTexture;

	// Use this for initialization
	public virtual void Start()
	{
		// Checks run in order, so if several flags are 1 the later one wins, with construction
		// last; when none is set the texture is left unchanged.
		if (PlayerPrefs.GetInt("ReconUnlocked") == 1)
		{
			GameObject.Find("main_player_lorez").renderer.material.mainTexture = reconTexture;
		}
		if (PlayerPrefs.GetInt("AstronautUnlocked") == 1)
		{
			GameObject.Find("main_player_lorez").renderer.material.mainTexture = astronautTexture;
		}
		if (PlayerPrefs.GetInt("AlienUnlocked") == 1)
		{
			GameObject.Find("main_player_lorez").renderer.material.mainTexture = alienTexture;
		}
		if (PlayerPrefs.GetInt("ConstructionUnlocked") == 1)
		{
			GameObject.Find("main_player_lorez").renderer.material.mainTexture = constructionTexture;
		}
	}

	public virtual void Main()
	{
	}
}
