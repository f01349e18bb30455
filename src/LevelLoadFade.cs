/*
 * Static calls build a temporary Fade object with this component and a GUITexture, then run DoFade
 * on it. DoFade raises the texture's alpha to opaque, loads the level, lowers the alpha back to
 * zero and destroys the object, which is kept alive across the load.
 */
using UnityEngine;
using System.Collections;

/// Fades out, loads a level and fades back in.
public class LevelLoadFade : MonoBehaviour {
	
	public static void FadeAndLoadLevel (object level, Texture2D fadeTexture, float fadeLength) {
		// A null texture falls back to a white one. A texture the caller supplies is passed with
		// destroyTexture false, so it outlives the fade.
		if (fadeTexture == null) {
			FadeAndLoadLevel (level, Color.white, fadeLength);
		} else {
			GameObject go = new GameObject ("Fade");
			go.AddComponent (typeof(LevelLoadFade));
			go.AddComponent (typeof(GUITexture));
			go.transform.position = new Vector3 (0.5f, 0.5f, 1000);
			go.guiTexture.texture = fadeTexture;
			(go.GetComponent (typeof(LevelLoadFade)) as LevelLoadFade).StartCoroutine((go.GetComponent (typeof(LevelLoadFade)) as LevelLoadFade).DoFade (level, fadeLength, false));
		}
	}

	/// <summary>
	/// Builds a 1x1 texture of the given colour; since it is created here, DoFade is told to
	/// destroy it afterwards.
	/// </summary>
	public static void FadeAndLoadLevel (object level, Color color, float fadeLength) {
		Texture2D fadeTexture = new Texture2D(1, 1);
		fadeTexture.SetPixel (0, 0, color);
		fadeTexture.Apply ();
		
		GameObject go = new GameObject ("Fade");
		go.AddComponent (typeof(LevelLoadFade));
		go.AddComponent (typeof(GUITexture));
		go.transform.position = new Vector3 (0.5f, 0.5f, 1000);
		go.guiTexture.texture = fadeTexture;
		
		// Make sure that the texture persists through level loading.
		Object.DontDestroyOnLoad (fadeTexture);
		
		(go.GetComponent (typeof(LevelLoadFade)) as LevelLoadFade).StartCoroutine((go.GetComponent (typeof(LevelLoadFade)) as LevelLoadFade).DoFade (level, fadeLength, true));
	}
	
	public IEnumerator DoFade (object level, float fadeLength, bool destroyTexture) {
		// Make sure that the game object persists throughout level loading.
		Object.DontDestroyOnLoad (gameObject);
		
		// Fade to opaque, don't do anything for a while.
		float time = 0;
		
		SetFadeAlpha (0);
		while (time < fadeLength) {
			time += Time.deltaTime;
			// InverseLerp clamps to 0..1: with fadeLength 2 and time 1 the alpha is 0.5, and any
			// overshoot stops at 1.
			SetFadeAlpha (Mathf.InverseLerp (0, fadeLength, time));
			yield return null;
		}

		SetFadeAlpha (1);
		// One fully opaque frame is drawn before loading. The level argument must be an int or a
		// string, or the cast throws.
		yield return null;
		if (level is int) {
			Application.LoadLevel ((int)level);
		} else {
			Application.LoadLevel ((string)level);
		}
		
		// Fade in.
		time = 0;
		
		while (time < fadeLength) {
			time += Time.deltaTime;
			SetFadeAlpha (Mathf.InverseLerp (fadeLength, 0, time));
			yield return null;
		}
		
		SetFadeAlpha (0);
		yield return null;
		
		Destroy (gameObject);
		
		if (destroyTexture) {
			Destroy(guiTexture.texture);
		}
	}
	
	private void SetFadeAlpha (float alpha) {
		Color color = guiTexture.color;
		color.a = alpha;
		guiTexture.color = color;
	}
}
