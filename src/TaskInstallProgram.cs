/// <summary>
/// Fixed task asking the player to install the program on the desktop; it starts not completed.
/// </summary>
public class TaskInstallProgram : Task
{
    public TaskInstallProgram() : base("Install Program", "Install the program from the desktop.", false) {}
}
