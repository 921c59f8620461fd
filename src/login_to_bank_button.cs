/*
 * Bank login button on a browser page. It compares the typed credentials with values set on the
 * component and, on a match, switches the browser to the bank page.
 */
using TMPro;
using UnityEngine;

public class login_to_bank_button : MonoBehaviour
{
    public browser browser;
    public string password;
    public string username;
    public TMP_InputField usernameInput;
    public TMP_InputField passwordInput;
    public TMP_Text errorText;

    // Start is called before the first frame update
    void Start()
    {
        browser = global::browser.instance;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void OnClick()
    {
        // Clearing first removes an earlier error message once a later attempt succeeds.
        errorText.text = "";
        if (username == usernameInput.text && password == passwordInput.text)
        {
            // The bank page is swapped in directly because it is not in the browser's address
            // table, so SwitchPage cannot reach it.
            browser.ActivePage.SetActive(false);
            browser.ActivePage = browser.BankPage;
            browser.ActivePage.SetActive(true);
        }
        else
        {
            errorText.text = "Wrong username or password";
            errorText.color = Color.red;
        }
    }
}
