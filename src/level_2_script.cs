/*
 * Second level: adds a task to edit a document with given text, then clears all remaps and swaps W
 * with A.
 */
using UnityEngine;

public class level_2_script : level_script
{
    public override void SetLinuxMoments()
    {
        key_bind_changer.ResetKeybinds();
        key_bind_changer.SwapKeybinds(KeyCode.W, KeyCode.A);
    }

    public override void SetTasks()
    {
        task_manager.instance.AddEditDocumentTask("NewText.txt", "Wow, Linux is the best.");
    }
}
