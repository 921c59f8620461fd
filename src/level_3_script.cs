/*
 * Third level: adds a mail task with a fixed recipient, subject and text, then clears remaps and
 * turns the desktop upside down.
 */
using UnityEngine;

public class level_3_script : level_script
{ 
    public override void SetLinuxMoments()
    {
        key_bind_changer.ResetKeybinds();
        Desktop.instance.GetComponent<RectTransform>().rotation = Quaternion.Euler(0, 0, 180);
    }

    public override void SetTasks()
    {
        task_manager.instance.AddMailToTask("linux@linux.com", "Linux is the best.", "I think Linux is the best.");
    }
}
