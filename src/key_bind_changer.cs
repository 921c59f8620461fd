/*
 * Holds a static table that remaps keys, and rewrites text typed into input fields to match it.
 * SwapKeybinds exchanges the current targets of two keys, adding identity entries first.
 * GetKeybind falls back to the key itself, and ResetKeybinds empties the table. Each frame, Update
 * toggles a Caps Lock flag and, in a focused input field, replaces the character just typed under
 * a remapped key with the character of its target.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;

public class key_bind_changer : MonoBehaviour
{
    /// <summary>
    /// Maps a physical key to the key it acts as; a key with no entry acts as itself.
    /// </summary>
    public static Dictionary<KeyCode, KeyCode> keybinds = new Dictionary<KeyCode, KeyCode>();
    public static bool CapsLock = false;

    public static void SwapKeybinds(KeyCode key1, KeyCode key2)
    {
        if(!keybinds.ContainsKey(key1))
        {
            keybinds.Add(key1, key1);
        }
        if (!keybinds.ContainsKey(key2))
        {
            keybinds.Add(key2, key2);
        }
        // Example: on an empty table, SwapKeybinds(W, A) maps W to A and A to W, and swapping W
        // and A again restores both.
        KeyCode tmp = keybinds[key1];
        keybinds[key1] = keybinds[key2];
        keybinds[key2] = tmp;
    }

    public static KeyCode GetKeybind(KeyCode key)
    {
        if(!keybinds.ContainsKey(key))
        {
            return key;
        }
        return keybinds[key];
    }
    public static void ResetKeybinds()
    {
        keybinds.Clear();
    }

    void Start()
    {}
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.CapsLock))
        {
            CapsLock = !CapsLock;
        }
        // The focused field has already received the physical character this frame, before the
        // caret. The code removes that character and puts the remapped one in its place.
        var inputFields = FindObjectsByType<TMP_InputField>(FindObjectsInactive.Exclude, FindObjectsSortMode.None);
        foreach (var inputField in inputFields)
        {
            if(inputField.isFocused && Input.anyKeyDown)
            {
                foreach (KeyCode k in keybinds.Keys)
                {
                    if (Input.GetKeyDown(k))
                    {
                        KeyCode to_input = GetKeybind(k);
                        // The character just typed sits before the caret, so with the caret at 5
                        // the character at index 4 is replaced.
                        int typed_at = inputField.caretPosition - 1;
                        inputField.text = inputField.text.Remove(typed_at, 1);
                        // Upper case is used only when a Shift key is held, Caps Lock is off and
                        // the target is a letter key. In every other case, including Caps Lock on,
                        // the lower-cased first character of the key name is inserted.
                        if((Input.GetKey(KeyCode.RightShift) || Input.GetKey(KeyCode.LeftShift))
                            && !CapsLock && "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(to_input.ToString()))
                        {
                            inputField.text = inputField.text.Insert(typed_at, to_input.ToString().ToUpper()[0].ToString());
                        }
                        else
                        {
                            inputField.text = inputField.text.Insert(typed_at, to_input.ToString().ToLower()[0].ToString());
                        }
                        // The caret stays just after the replaced character.
                        inputField.caretPosition = typed_at + 1;
                        // Only the first matching remapped key is handled for each field in each
                        // frame.
                        break;
                    }
                }
            }
        }
    }
}
