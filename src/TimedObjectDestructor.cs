/*
 * Destroys its game object timeOut seconds after Awake, by default one second, and can detach the
 * children first so they outlive it.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDestructor()
    {
        timeOut = 1.0f;
    }

    /// <summary>
    /// The delay is read once here, so later changes to timeOut have no effect.
    /// </summary>
    public virtual void Awake() => Invoke("DestroyNow", timeOut);

    public virtual void DestroyNow()
    {
        if (detachChildren)
            transform.DetachChildren();

        DestroyObject(gameObject);
    }
}
