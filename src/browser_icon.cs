/*
 * Desktop icon that opens the shared browser. It runs the browser's Setup first, so the browser
 * starts on its home page.
 */
using UnityEngine;

public class browser_icon : MonoBehaviour
{
    public desktop_icon icon;
    private void Start()
    {
        this.icon = GetComponent<desktop_icon>();
        icon.Application = browser.instance.gameObject;
        icon.program = browser.instance;
    }
    public void StartBrowser()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
    }
}
