/*
 * Desktop icon that opens the installer window. Start reads the installer's static instance, which
 * must already be set when icons start.
 */
using UnityEngine;

public class install_icon : MonoBehaviour
{
    public desktop_icon icon;

    // Start is called before the first frame update
    public void Start()
    {
        this.icon = GetComponent<desktop_icon>();
        icon.Application = install_app.instance.gameObject;
        icon.program = install_app.instance;
    }

    public void StartInstallationProgram()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
    }
}
