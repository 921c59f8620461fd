/*
 * First level: adds a task to open one file and a task to change the wallpaper, with no
 * disruptions.
 */
using UnityEngine;

public class level_1_script : level_script
{
    public override void SetTasks()
    {
        manager.AddOpenFile("README.please");
        manager.AddChangeWalpaperTask("pengin.png");
    }
    public override void SetLinuxMoments()
    {
    }
}
