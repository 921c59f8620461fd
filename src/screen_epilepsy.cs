/*
 * Disruption that flickers a black overlay on and off; Fix does nothing.
 */
using UnityEngine;
using System.Collections;

public class screen_epilepsy : linux_moment
{
    public GameObject black_screen;
    public override void Fix()
    {}

    public IEnumerator skrillex()
    {
        // Twenty toggles 0.1 seconds apart give about two seconds of flicker, and the even count
        // leaves the overlay in its starting state.
        for (int i = 0; i < 20; ++i) {
            black_screen.SetActive(!black_screen.activeSelf);
            yield return new WaitForSeconds(0.1f);
        }
    }
    public override void Invoke()
    {
        StartCoroutine(skrillex());
    }
}
