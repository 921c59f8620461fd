/*
 * Clickable desktop icon that links a window object with the program that prepares it. A click
 * runs the program's Setup and then asks the desktop to show the window. Start reads the label and
 * sprite from components on the icon.
 */
using System.Numerics;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Quaternion = UnityEngine.Quaternion;
using Vector2 = UnityEngine.Vector2;

public class desktop_icon : MonoBehaviour
{
    public GameObject Application;
    public GameObject prefab;
    public Image img;
    public Sprite sprite;
    public program program;
    public Desktop desktop;
    public string Name;
    public TMP_Text name_text;
    public bool is_task_open;

    void Start()
    {
        name_text = GetComponentInChildren<TMP_Text>();
        desktop = Desktop.instance;
        // The desktop copies this sprite onto the bar button it creates.
        sprite = img.sprite;
        name_text.text = Name;
    }

    public void OnClick()
    {
        program.Setup();
        desktop.OpenApplication(this);
    }
    /// <summary>
    /// Only icons flagged is_task_open report their Name to the task manager as an opened file.
    /// </summary>
    public void CheckTaskOpen()
    {
        if(is_task_open)
        {
            task_manager.instance.TryCompleteOpenFileTask(Name);
        }
    }
}
