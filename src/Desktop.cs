/*
 * Keeps one application window in front and one taskbar button for each open application. Icon
 * scripts call OpenApplication, which hides the current window and shows the new one. When the
 * window is not yet in runningApplications, it also creates a bar button keyed by that window in
 * barIcons. Bar, close and minimize buttons call back through the shared instance that Awake sets.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

public class Desktop : MonoBehaviour
{
    public static Desktop instance { get; private set; }
    public GameObject Application;
    public GameObject bottomBar;
    public Dictionary<GameObject, desktop_icon> desktopIcons = new Dictionary<GameObject, desktop_icon>();
    public Dictionary<GameObject, GameObject> barIcons = new Dictionary<GameObject, GameObject>();
    public List<GameObject> runningApplications;
    public GameObject baricon;
    public task_manager task_manager;

    public void Awake()
    {
        // The true argument lets the search find the task manager even when its child object is
        // inactive.
        task_manager.instance = GetComponentInChildren<task_manager>(true);
        instance = this;
    }
    void Update()
    {}
    /// <summary>
    /// Only one window is visible at a time, so the previous Application is hidden before the
    /// icon's window replaces it.
    /// </summary>
    public void OpenApplication(desktop_icon icon)
    {
        if(Application != null)
        {
            Application.SetActive(false);
        }
        Application = icon.Application;
        Application.SetActive(true);
        // This check guards barIcons.Add, which throws on a duplicate key. Reopening a running
        // window therefore just shows it again, with no second bar button.
        if (!runningApplications.Contains(icon.Application))
        {
            GameObject bar_icon = Instantiate(baricon, bottomBar.transform);
            baricon bar_icon_script = bar_icon.GetComponent<baricon>();
            bar_icon_script.Application = icon.Application;
            bar_icon_script.SetImage(icon.sprite);
            barIcons.Add(icon.Application, bar_icon);
            runningApplications.Add(icon.Application);
        }
    }
    /// <summary>
    /// Bar buttons call this overload with the window object. desktopIcons is only read to supply
    /// the sprite when a new bar button has to be made.
    /// </summary>
    public void OpenApplication(GameObject app)
    {
        desktop_icon app_icon;
        desktopIcons.TryGetValue(app, out app_icon);
        if (Application != null)
        {
            Application.SetActive(false);
        }
        Application = app;
        Application.SetActive(true);
        if (!runningApplications.Contains(app))
        {
            Debug.LogError("Satan nás navštívil.");
            GameObject bar_icon = Instantiate(baricon, bottomBar.transform);
            baricon bar_icon_script = bar_icon.GetComponent<baricon>();
            bar_icon_script.Application = app;
            bar_icon_script.SetImage(app_icon.sprite);
            barIcons.Add(app, bar_icon);
            runningApplications.Add(app);
        }
    }
    /// <summary>
    /// Removes the bar button and the running entry. The window is hidden only when it is the one
    /// in front, so closing a background window leaves the visible one alone.
    /// </summary>
    public void CloseApplication(GameObject app)
    {
        GameObject icon = barIcons[app];
        barIcons.Remove(app);
        Destroy(icon);
        if(Application == app)
        {
            Application.SetActive(false);
            Application = null;
        }
        runningApplications.Remove(app);
    }
    /// <summary>
    /// Hides the window but keeps its bar button and running entry, so the bar button can show it
    /// again. Application is cleared whichever window was passed.
    /// </summary>
    public void MinimizeApplication(GameObject app)
    {
        app.SetActive(false);
        Application = null;
    }
}
