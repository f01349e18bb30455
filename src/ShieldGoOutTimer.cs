using System.Collections;
using UnityEngine;

[System.Serializable]
public class ShieldGoOutTimer : UnityEngine.MonoBehaviour
{
    public ShieldGoOutTimer()
    {
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // Waits in scaled time, so a zero time scale stalls the scene change.
        yield return (object)new UnityEngine.WaitForSeconds(1.5f);
        UnityEngine.Application.LoadLevel("Shield Go Out");
    }
}
