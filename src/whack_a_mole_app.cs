/*
 * Shares the static mole score, zeroing it in Setup and revealing the login object once the score
 * reaches 200.
 */
using TMPro;
using UnityEngine;

public class whack_a_mole_app : program
{
    public static whack_a_mole_app instance;
    public GameObject login;
    public bool did_login = false;

    public override void SetInstance()
    {
        instance = this;
    }
    public override void Setup()
    {
        whack_a_mole_btn.score = 0;
    }
    public void Update()
    {
        // did_login latches, so login is shown only once, e.g. after ten apple hits.
        if(whack_a_mole_btn.score >= 200 && did_login == false)
        {
            did_login = true;
            login.SetActive(true);

        }
    }
}
