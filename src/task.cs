/*
 * Base task with a name, a description and a completed flag. Complete marks it done
 * unconditionally unless a subclass overrides it, and ToString appends the status in parentheses.
 */
using System;

[Serializable]
public class Task
{
    public string name;
    public string description;
    public bool completed;
    public Task(string name, string description, bool completed)
    {
        this.name = name;
        this.description = description;
        this.completed = completed;
    }
    public virtual void Complete()
    {
        completed = true;
    }
    public override string ToString()
    {
        if(completed)
        {
            return name + ": " + description + " (Completed)";
        }
        return name + ": " + description + " (Not Completed)";
    }
}
