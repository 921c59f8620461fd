/// <summary>
/// Task to send an amount to an account with a code. All three values go into the description and
/// are also kept as fields.
/// </summary>
public class TaskSentMoney: Task
{
    public int amount;
    public string account;
    public string code;
    public TaskSentMoney(int amount, string account, string code) : base("Sent Money", "Sent " + amount + " to account " + account + " with code " + code, false)
    {
        this.amount = amount;
        this.account = account;
        this.code = code;
    }
}
