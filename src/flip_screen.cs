/*
 * Disruption that turns the desktop upside down on Invoke and back upright on Fix.
 */
using UnityEngine;

public class flip_screen : linux_moment
{
    public RectTransform desktop_transform;
    public override void Fix()
    {
        desktop_transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public override void Invoke()
    {
        desktop_transform.rotation = Quaternion.Euler(0, 0, 180);
    }
}
