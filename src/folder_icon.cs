/*
 * Desktop folder whose list of file icons is shown in the file browser when the folder is opened.
 */
using System.Collections.Generic;
using UnityEngine;

public class folder_icon : MonoBehaviour
{
    public desktop_icon icon;
    public List<desktop_icon> files_in_folder;
    // Start is called before the first frame update
    void Start()
    {
        icon = GetComponent<desktop_icon>();
        icon.program = file_browser.instance;
        icon.Application = icon.program.gameObject;
    }

    public void OpenFolder()
    {
        // The order matters: Setup clears old copies, the window is shown, and then ShowFolder
        // fills it.
        file_browser.instance.Setup();
        Desktop.instance.OpenApplication(icon);
        file_browser.instance.ShowFolder(this);
    }
}
