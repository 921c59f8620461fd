/// <summary>
/// Task asking the player to download a named image and set it as wallpaper; it starts not
/// completed.
/// </summary>
public class TaskChangeWalpaper : Task
{
    public string filename;
    public TaskChangeWalpaper(string filename) : base("Change Wallpaper", "Download " + filename + " in the web browser and then set it as new wallpaper in the settings.", false)
    {
        this.filename = filename;
    }
}
