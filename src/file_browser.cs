/*
 * File browser window that shows copies of a folder's file icons inside a content container.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class file_browser : program
{
    public static file_browser instance { get; private set; }
    public GameObject content_container;
    public List<GameObject> files;

    /// <summary>
    /// Destroys the copies made for the last folder, so each opening starts empty.
    /// </summary>
    public override void Setup()
    {
        if(files.Count > 0)
        {
            foreach (var file in files)
            {
                Destroy(file);
            }
            files.Clear();
        }
    }
    public void ShowFolder(folder_icon folder)
    {
        if (files.Count > 0)
        {
            foreach (var child in files)
            {
                Destroy(child);
            }
            files.Clear();
        }
        // Copies are made from each file icon, so the folder's own list stays untouched. The
        // copies are destroyed on the next Setup or ShowFolder.
        foreach(var file in folder.files_in_folder)
        {
            var created_file = Instantiate(file.gameObject, content_container.transform);
            files.Add(created_file);
        }
    }

    public override void SetInstance()
    {
        instance = this;
    }
}
