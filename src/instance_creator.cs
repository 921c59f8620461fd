/*
 * In Awake, calls SetInstance on every program under this object, inactive ones included, so their
 * static instances exist before icons read them in Start.
 */
using UnityEngine;

public class instance_creator : MonoBehaviour
{
    public void Awake()
    {
        Debug.Log("BBB");
        var objects = GetComponentsInChildren<program>(true);
        foreach(var child in objects)
        {
            Debug.Log("AAA");
            child.SetInstance();
        }
    }
}
