/*
 * Task asking the player to open a named file; it starts not completed.
 */
using UnityEngine;

public class TaskOpenFile : Task
{
    public string filename;
    public TaskOpenFile(string filename) : base("Open File", "Open the file " + filename, false)
    {
        this.filename = filename;
    }
}
