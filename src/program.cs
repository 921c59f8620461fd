/*
 * Base for every window: Setup prepares it on opening, and SetInstance registers its static
 * instance.
 */
using UnityEngine;

public abstract class program : MonoBehaviour
{
    public baricon icon { get; set; }
    public abstract void Setup();
    public abstract void SetInstance();
}
