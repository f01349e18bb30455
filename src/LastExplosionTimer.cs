/*
 * Coroutine that loads the "Mission 5 Complete" scene 1.5 seconds after this object starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LastExplosionTimer : MonoBehaviour
{

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1.5f);
        Application.LoadLevel("Mission 5 Complete");
    }

    public virtual void Main()
    {
    }
}
