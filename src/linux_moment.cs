/*
 * Base for a disruption: Invoke starts it and Fix undoes it.
 */
using UnityEngine;

public abstract class linux_moment : MonoBehaviour
{
    public abstract void Invoke();
    public abstract void Fix();
}
