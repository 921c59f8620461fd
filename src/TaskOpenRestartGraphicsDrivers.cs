/// <summary>
/// Fixed task asking the player to restart the graphics drivers; it starts not completed.
/// </summary>
public class TaskOpenRestartGraphicsDrivers : Task
{
    public TaskOpenRestartGraphicsDrivers() : base("Restart Graphics Drivers", "Restart the graphics drivers", false)
    {}
}
