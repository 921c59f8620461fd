/*
 * Button that clears every key remap when clicked.
 */
using TMPro;
using UnityEngine;

public class reset_key_rebind : MonoBehaviour
{
    public void OnClick()
    {
        key_bind_changer.ResetKeybinds();
    }
}
