/*
 * Holds the level's task list and decides when the level is won. Other scripts reach it through
 * the static instance set in Awake: the Add methods queue typed Task objects, and each TryComplete
 * method scans the whole list and completes every task of the matching type whose fields, if any
 * are checked, match the arguments. Update redraws the task text every frame. Once every task
 * reports completed, it stops the stress meter, hides the desktop and shows the success screen.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class task_manager : MonoBehaviour
{
    /// <summary>
    /// Completion state lives on each Task, and Update counts the entries whose completed flag is
    /// set, so the level ends only when every entry here is set.
    /// </summary>
    public List<Task> tasks = new List<Task>();
    public GameObject level_success_screen;

    /// <summary>
    /// Assigned in Awake, so it holds whichever manager awoke most recently; every other script
    /// calls the manager through it.
    /// </summary>
    public static task_manager instance;
    public TMP_Text tasksText;

    public void AddWhackAMoleTask(int score)
    {
        tasks.Add(new TaskWhackAMole(score));
    }
    public void AddChangeWalpaperTask(string filename)
    {
        // Stores the filename in the static image_icon.wallpaper_name field as well as in the
        // queued task.
        image_icon.wallpaper_name = filename;
        tasks.Add(new TaskChangeWalpaper(filename));
    }

    public void AddInstallProgramTask()
    {
        tasks.Add(new TaskInstallProgram());
    }

    public void AddMailToTask(string address, string subject, string text)
    {
        tasks.Add(new TaskMailTo(address, subject, text));
    }

    public void AddSentMoneyTask(int amount, string account, string code)
    {
        tasks.Add(new TaskSentMoney(amount, account, code));
    } 
    
    public void AddEditDocumentTask(string filename, string text)
    {
        tasks.Add(new TaskEditDocument(filename, text));
    }

    public void AddOpenRestartGraphicsDrivers()
    {
        tasks.Add(new TaskOpenRestartGraphicsDrivers());
    }

    public void AddOpenFile(string filename)
    {
        tasks.Add(new TaskOpenFile(filename));
    }

    public void AddTask(Task task)
    {
        tasks.Add(task);
    }

    /// <summary>
    /// Any call completes every whack-a-mole task in the list, and the score argument takes no part
    /// in the check.
    /// </summary>
    public void TryCompleteWhackAMoleTask(int score)
    {
        foreach (var task in tasks)
        {
            if(task is TaskWhackAMole)
            {
                task.Complete();
            }
        }
    }
    public void TryCompleteChangeWalpaperTask(string filename)
    {
        foreach (var task in tasks)
        {
            if(task is TaskChangeWalpaper wallpaper)
            {
                if(wallpaper.filename == filename)
                {
                    wallpaper.Complete();
                }
            }
        }
    }


    public void TryCompleteInstallProgramTask()
    {
        foreach (var task in tasks)
        {
            if(task is TaskInstallProgram)
            {
                task.Complete();
            }
        }
    }

    public void TryCompleteOpenFileTask(string name)
    {
        Debug.Log("Trying ot ocmplete");
        foreach (var task in tasks)
        {
            if(task is TaskOpenFile f)
            {
                if(f.filename == name)
                {
                    Debug.Log("Completed");
                    task.Complete();
                }
            }
        }
    }

    /// <summary>
    /// Only the address has to match; subject and text are logged here but not compared.
    /// </summary>
    public void TryCompleteMailToTask(string address, string subject, string text)
    {
        Debug.Log("trying to complete mail to with address: " + address + " subject: " + subject + " text: " + text);
        foreach (var task in tasks)
        {
            if(task is TaskMailTo mail)
            {
                if(mail.address == address)
                {
                    mail.Complete();
                }
            }
        }
    }

    /// <summary>
    /// All three values must be equal, e.g. a task of 100/"A"/"x" stays open when called with
    /// 100/"A"/"y".
    /// </summary>
    public void TryCompleteSentMoneyTask(int amount, string account, string code)
    {
        foreach (var task in tasks)
        {
            if(task is TaskSentMoney sentMoney)
            {
                if(sentMoney.amount == amount && sentMoney.account == account && sentMoney.code == code)
                {
                    sentMoney.Complete();
                }
            }
        }
    }

    /// <summary>
    /// Completes every edit-document task; the text match is already checked by
    /// text_program.CheckCorrectText before it calls here.
    /// </summary>
    public void TryCompleteEditDocumentTask(string text)
    {
        foreach (var task in tasks)
        {
            if(task is TaskEditDocument)
            {
                task.Complete();
            }
        }
    }

    public void TryCompleteOpenRestartGraphicsDrivers()
    {
        foreach (var task in tasks)
        {
            if(task is TaskOpenRestartGraphicsDrivers)
            {
                task.Complete();
            }
        }
    }
    void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The text is rebuilt from scratch every frame, one line per task from its ToString.
        tasksText.text = "";

        int completed = 0;
        foreach (var task in tasks)
        {
            if(task.completed)
            {
                completed++;
            }
            tasksText.text += task.ToString() + "\n";
        }

        // With an empty list, completed and Count are both 0, so this branch runs too; once
        // reached, it repeats every frame.
        if(completed == tasks.Count)
        {
            if(stress_o_meter.instance != null)
                stress_o_meter.instance.Stop();
            Desktop.instance.gameObject.SetActive(false);
            level_success_screen.SetActive(true);
        }
    }
}
