/*
 * Simulates a shell in a window. Awake registers each command name with a help line. Every frame,
 * Update keeps the input field focused, and on Enter it clears the output, echoes the typed line
 * and dispatches it. ParseCommand first rejects names not in the dictionary, then switches to a
 * handler that appends text. reset_graphics also reports the graphics-driver task and closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class terminal : MonoBehaviour
{
    /// <summary>
    /// The key is the exact text the player must type and the value is its help description;
    /// ParseCommand rejects anything that is not a key here.
    /// </summary>
    public Dictionary<string, string> commands = new Dictionary<string, string>();
    public TMP_InputField inputField;
    public TMP_Text outputField;

    public GameObject terminalWindow;
    void Awake()
    {
        inputField.text = "";
        outputField.text = "Type 'help' to see all commands";
        // Dictionary.Add throws on a repeated key, so each command name can be registered only
        // once.
        commands.Add("help", "List all commands");
        commands.Add("tasks", "Show tasks");
        commands.Add("cd", "Insert CD to cd-room");
        commands.Add("ls", "list all files in directory");
        commands.Add("reset_graphics", "reset graphisc drivers");
        commands.Add("kill", "Who knows?");
        commands.Add("veryusefulcommand", "solve any problem exept yours");
        commands.Add("sudogrepclearlscd", "The linux command");
        commands.Add("cat", "Show ASCII cat");
    }

    void Update()
    {
        // Focus is forced back every frame so keystrokes always land in the input field.
        inputField.Select();
        inputField.ActivateInputField();

        if(Input.GetKeyDown(KeyCode.Return))
        {
            // Cleared before reading so only the latest command and its reply are shown.
            outputField.text = "";
            get_command();
        }
    }

    void get_command()
    {
        string command = inputField.text;
        // Emptied right after reading so the next command starts blank.
        inputField.text = "";

        outputField.text = "~/home$ " + command + "\n";


        ParseCommand(command);
    }

    void ParseCommand(string command)
    {
        // Matching is exact and case-sensitive with no trimming, so " ls" or "LS" ends up here.
        if(!commands.Keys.Contains(command))
        {
            outputField.text += "Command not found\n";
            outputField.text += "Type 'help' to see all commands";
            return;
        }

        switch(command)
        {
            case "help":
                help();
                break;
            case "tasks":
                tasks();
                break;
            case "cd":
                cd();
                break;
            case "ls":
                ls();
                break;
            case "reset_graphics":
                reset_graphics();
                break;
            case "kill":
                kill();
                break;
            case "veryusefulcommand":
                veryusefulcommand();
                break;
            case "sudogrepclearlscd":
                sudogrepclearlscd();
                break;
            case "cat":
                cat();
                break;
            default:
                break;
        }
    }

    void help()
    {
        foreach (var command in commands)
        {
            outputField.text += command.Key + " - " + command.Value + "\n";
        }
    }
     
    void tasks()
    {
        outputField.text += "1. Restart graphics drivers\n";
    }

    void cd()
    {
        outputField.text += "NO CD ROOM :(\n";
    }

    void ls()
    {
        outputField.text += "Desktop\nDocuments\nDownloads\nMusic\nPictures\nVideos\n";
    }

    void reset_graphics()
    {
        outputField.text += "reseting graphisc drivers\n";
        // Reports the graphics-driver task, then hides the terminal.
        task_manager.instance.TryCompleteOpenRestartGraphicsDrivers();
        terminalWindow.SetActive(false);
    }

    void kill()
    {
        outputField.text += "Who knows?\n";
    }

    void veryusefulcommand()
    {
        outputField.text += "nothing to do, no one has problem except you.\n";
    }

    void sudogrepclearlscd()
    {
        outputField.text += "Yes, you can use this command on linux.\n";
    }

    void cat()
    {
        outputField.text += "   /\\_/\\  \n  ( o.o ) \n   > ^ <\n";
    }
}
