/*
 * Disruption that shows the login panel again; Fix does nothing.
 */
using UnityEngine;

public class login_moment : linux_moment
{
    public GameObject login_object;
    public override void Invoke()
    {
        login_object.SetActive(true);
    }

    public override void Fix()
    {
    }
}
