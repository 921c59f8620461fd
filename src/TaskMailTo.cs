/// <summary>
/// Task to send mail to one address. Subject and text are stored, but the description tells the
/// player that any subject and text will do.
/// </summary>
public class TaskMailTo : Task
{
    public string address;
    public string subject;
    public string text;
    public TaskMailTo(string address, string subject, string text) : base("Mail To", "Go to www.email.to on web browser, Send email to: " + address + "\nwith any subject and text :)." ,false)
    {
        this.address = address;
        this.subject = subject;
        this.text = text;
    }
}
