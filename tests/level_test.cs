using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the scripts keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays a level through the start with the player's commands, stepping frames without waiting on
/// the wall clock.
/// </summary>
public abstract class level_test
{
    protected const string download = "click Browser|click AddressBar|type www.download.eu|key Return|click Download";
    readonly player player = new player(false);

    protected void Play(int level, params string[] commands)
    {
        // As a new program starts: no keys swapped, no wallpaper being chosen.
        key_bind_changer.ResetKeybinds();
        key_bind_changer.CapsLock = false;
        image_icon.choosing_wallpaper = false;
        player.Load(level);
        Run(commands);
    }

    /// <summary>
    /// Each argument is one command, or several joined by '|'.
    /// </summary>
    protected void Run(params string[] commands)
    {
        foreach (var command in commands.SelectMany(line => line.Split('|')))
        {
            player.Run(command);
        }
    }

    protected static GameObject Find(string name) => player.Find(name);
    protected static T Find<T>(string name) => player.Find(name).GetComponent<T>();
    protected static bool Shown(string name) => player.Find(name).activeInHierarchy;
    protected static bool Done(string task) => task_manager.instance.tasks.Single(found => found.name == task).completed;
}
