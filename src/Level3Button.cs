/*
 * Mission 3 button: when NewLevel3Save is 1, the flag SaveLevel3 writes, it hides Level3Locked and
 * a click loads "Mission 3 Intro". Hovering greys the button and plays its audio.
 */
using UnityEngine;

[System.Serializable]
public class Level3Button : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("NewLevel3Save") == 1)
		{
			GameObject.Find("Level3Locked").renderer.enabled = false;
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
		if (PlayerPrefs.GetInt("NewLevel3Save") == 1)
		{
			Application.LoadLevel("Mission 3 Intro");
		}
	}

	public virtual void Main()
	{
	}
}
