/// <summary>
/// Task to reach a target score in the Whack A Mole game.
/// </summary>
public class TaskWhackAMole : Task
{
    public int score;
    public TaskWhackAMole(int score) : base("Whack A Mole", "Score " + score + " points in the Whack A Mole game", false)
    {
        this.score = score;
    }

    /// <summary>
    /// Unlike the base Complete, this marks the task done only when the game's static score reaches
    /// the target, e.g. 300 or more for a target of 300.
    /// </summary>
    public override void Complete()
    {
        if(whack_a_mole_btn.score >= score)
        {
            completed = true;
        }
    }
}
