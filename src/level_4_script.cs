/*
 * Fourth level: a single Whack A Mole task that needs 300 points.
 */
using UnityEngine;

public class level_4_script : level_script
{
    public override void SetLinuxMoments()
    {
    }

    public override void SetTasks()
    {
        task_manager.instance.AddWhackAMoleTask(300);
    }
}
