using System.Collections;
using UnityEngine;

public class install_app : program
{
    public Animation clip;
    public static install_app instance;
    public terminal terminal;
    public Desktop desktop;

    public override void SetInstance()
    {
        instance = this;
    }

    public override void Setup() { }

    public void StartAnimating()
    {
        clip.Play();
        StartCoroutine(WaitUntilPlayed());
    }
    /// <summary>
    /// Waits for the install animation to finish. It then hides the desktop, shows the terminal and
    /// completes the install task.
    /// </summary>
    public IEnumerator WaitUntilPlayed()
    {
        yield return new WaitUntil(() => !clip.isPlaying);
        desktop.gameObject.SetActive(false);
        terminal.gameObject.SetActive(true);
        task_manager.instance.TryCompleteInstallProgramTask();
    }
}
