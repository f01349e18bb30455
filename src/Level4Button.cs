/*
 * Mission 4 button: when NewLevel4Save is 1, the flag SaveLevel4 writes, it hides Level4Locked and
 * a click loads "Mission 4 Intro". Hovering greys the button and plays its audio.
 */
using UnityEngine;

[System.Serializable]
public class Level4Button : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("NewLevel4Save") == 1)
		{
			GameObject.Find("Level4Locked").renderer.enabled = false;
		}
	}

	public virtual void OnMouseEnter()
	{
		renderer.material.color = Color.grey;
		audio.Play();
	}

	public virtual void OnMouseExit()
	{
		renderer.material.color = Color.white;
	}

	public virtual void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("NewLevel4Save") == 1)
		{
			Application.LoadLevel("Mission 4 Intro");
		}
	}

	public virtual void Main()
	{
	}
}
