/*
 * Destroys its game object and its children timeOut seconds after Awake, by default one second.
 */
using UnityEngine;

[System.Serializable]
public class TimedObjectDestructorBullet : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDestructorBullet()
    {
        timeOut = 1.0f;
    }

    public virtual void Awake() => Invoke("DestroyNow", timeOut);

    public virtual void DestroyNow() => DestroyObject(gameObject);
}
