/*
 * Address bar that sends its text to the browser on a button click or when Return is pressed.
 */
using TMPro;
using UnityEngine;

public class browser_search_page : MonoBehaviour
{
    private browser browser;
    public TMP_InputField input;

    void Start()
    {
        browser = global::browser.instance;
    }

    void Update()
    {
        // Return is checked every frame, whether or not the input field is focused.
        if (Input.GetKeyDown(KeyCode.Return))
        {
            string url = input.text;
            browser.SwitchPage(url);
        }
    }
    public void OnClick()
    {
        string url = input.text;
        browser.SwitchPage(url);
    }
}
