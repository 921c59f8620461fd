/*
 * Sign-up and login panel. Signup stores the entered name and password in static fields and hides
 * the panel. Login hides the panel only when both fields match those stored values. Either failure
 * shows a message for five seconds.
 */
using System.Collections;
using UnityEngine;
using TMPro;
public class login : MonoBehaviour
{
    /// <summary>
    /// These are static, so the stored values outlive this panel and scene loads for the rest of
    /// the run.
    /// </summary>
    public static string username;
    public static string password;
    public TMP_Text error_text;
    public TMP_InputField username_field;
    public TMP_InputField password_field;
    // Start is called before the first frame update
    void Start()
    {
    }
    public IEnumerator ShowErrorMsg(string message, float time)
    {
        error_text.text = message;
        yield return new WaitForSeconds(time);
        error_text.text = "";
    }
    public void Signup()
    {
        // Sign-up fails only on an empty name or empty password; whitespace-only values are
        // accepted because only null or empty is checked.
        if (!string.IsNullOrEmpty(username_field.text) && !string.IsNullOrEmpty(password_field.text))
        {
            username = username_field.text;
            password = password_field.text;

            gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(ShowErrorMsg("Please enter a username and password", 5.0f));
        }
    }

    public void Login()
    {
        if(username_field.text == username && password_field.text == password)
        {
            gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(ShowErrorMsg("Incorrect username or password", 5.0f));
        }
    }
}
