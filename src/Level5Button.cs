/*
 * Mission 5 button: when NewLevel5Save is 1, the flag SaveLevel5 writes, it hides Level5Locked and
 * a click loads "Mission 5 Intro". Hovering greys the button and plays its audio.
 */
using UnityEngine;

[System.Serializable]
public class Level5Button : MonoBehaviour
{
	// Use this for initialization
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("NewLevel5Save") == 1)
		{
			GameObject.Find("Level5Locked").renderer.enabled = false;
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
		if (PlayerPrefs.GetInt("NewLevel5Save") == 1)
		{
			Application.LoadLevel("Mission 5 Intro");
		}
	}

	public virtual void Main()
	{
	}
}
