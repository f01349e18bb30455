/*
 * Locks the cursor on every frame, so the lock is set again whenever it has been released.
 */
using UnityEngine;

public class Lock_Cursor : MonoBehaviour {

	public void Update () {
		Screen.lockCursor = true;
	}
}
