/*
 * Image file icon that opens the image viewer with its picture. When the settings app has started
 * a wallpaper choice, it also checks whether this file's name is the one the wallpaper task
 * expects.
 */
using UnityEngine;
using UnityEngine.UI;

public class image_icon : MonoBehaviour
{

    public desktop_icon icon;
    public Sprite image;
    public image_viewer program;
    /// <summary>
    /// These are static, so the flag and the expected name are shared by every image icon.
    /// </summary>
    public static bool choosing_wallpaper = false;
    public static string wallpaper_name = "";

    // Start is called before the first frame update
    public void Start()
    {
        this.icon = GetComponent<desktop_icon>();
        icon.program = program = image_viewer.instance;
        icon.Application = image_viewer.instance.gameObject;
    }

    public void OnClick()
    {
        icon.program.Setup();
        Desktop.instance.OpenApplication(icon);
        program.SetImage(this);
        if(choosing_wallpaper)
        {
            Debug.Log("Got here, name = " + icon.Name + " wallpaper name = " + wallpaper_name);
            // The flag is cleared on the first image opened, whichever one it is, so picking a
            // different image ends the choice without completing the task.
            choosing_wallpaper = false;
            if (icon.Name == wallpaper_name)
            {
                Debug.Log("ADSLKFNLSKN");
                task_manager.instance.TryCompleteChangeWalpaperTask(wallpaper_name);
            }
        }
    }
}
