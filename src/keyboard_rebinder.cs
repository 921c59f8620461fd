/*
 * Disruption that applies each listed pair of key swaps on Invoke, and clears every remap on Fix,
 * including remaps made elsewhere.
 */
using System.Collections.Generic;
using UnityEngine;

public class Keyboard_rebinder : linux_moment
{
    public List<(KeyCode, KeyCode)> tochange = new List<(KeyCode, KeyCode)>();
    public override void Fix()
    {
        key_bind_changer.ResetKeybinds();
    }

    public override void Invoke()
    {
        foreach (var tuple in tochange)
        {
            key_bind_changer.SwapKeybinds(tuple.Item1, tuple.Item2);
        }
    }
}
