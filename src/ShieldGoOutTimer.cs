/*
 * Waits 1.5 seconds after the object starts, then loads the scene named Shield Go Out.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ShieldGoOutTimer : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("Shield Go Out");
    }
}
