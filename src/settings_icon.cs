/*
 * Desktop icon that opens the settings window, taking its program and window from the settings
 * instance in Start.
 */
using UnityEngine;

public class settings_icon : MonoBehaviour
{
    public desktop_icon icon;
    void Start()
    {
        this.icon = GetComponent<desktop_icon>();
        icon.Application = settings.instance.gameObject;
        icon.program = settings.instance;
    }
    public void StartSettingsApp()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
    }
}
