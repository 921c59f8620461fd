/// <summary>
/// Task asking the player to edit a named document and write given text; it starts not completed
/// and keeps both values.
/// </summary>
public class TaskEditDocument : Task
{
    public string address, filename, text;
    public TaskEditDocument(string filename, string text) : base("Edit Document", "Edit the document " + filename + ". And write " + text , false)
    {
        this.filename = filename;
        this.text = text;
    }
}
