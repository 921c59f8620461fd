/*
 * Component with an empty per-frame update and no other behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class browser_home : MonoBehaviour
{
    void Update()
    {
    }
}
