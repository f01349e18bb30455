/*
 * Start runs as a coroutine that waits ten seconds and then loads the "Mission 3 Complete" level.
 */
using UnityEngine;
using System.Collections;

public class Mission3Complete : MonoBehaviour {

	public IEnumerator Start () {
		yield return new WaitForSeconds (10);
		Application.LoadLevel ("Mission 3 Complete");
	}
}
