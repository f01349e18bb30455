/*
 * Stops a legacy particle emitter after waitTime seconds, then destroys the object 3 seconds
 * later, leaving time for particles already emitted.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ParticleDisableOverTime : MonoBehaviour
{
    /// <summary>
    /// Seconds before emission stops; 2 unless set in the Inspector.
    /// </summary>
    public float waitTime;

	public ParticleDisableOverTime()
	{
		this.waitTime = 2f;
	}

	// Use this for initialization
	public virtual IEnumerator Start()
	{
        yield return new WaitForSeconds(waitTime);
        particleEmitter.emit = false;
        yield return new WaitForSeconds(3);
        Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
