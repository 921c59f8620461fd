/*
 * Base for a level. On Start it finds the task manager under it, adds the level's tasks, and then
 * applies the level's disruptions, in that order.
 */
using UnityEngine;

public abstract class level_script : MonoBehaviour
{
    public task_manager manager;

    public abstract void SetTasks();
    public abstract void SetLinuxMoments();
    public void Start()
    {
        manager = GetComponentInChildren<task_manager>(true);
        SetTasks();
        SetLinuxMoments();
    }
}
