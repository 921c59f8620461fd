/*
 * Window minimize button that hides its assigned window through the desktop and keeps its taskbar
 * button.
 */
using UnityEngine;

public class minimize_button : MonoBehaviour
{
    public Desktop desktop;
    public GameObject Application;

    void Start()
    {
        desktop = Desktop.instance;
    }

    // Update is called once per frame
    void Update()
    {}
    public void OnClick()
    {
        desktop.MinimizeApplication(Application);
    }
}
