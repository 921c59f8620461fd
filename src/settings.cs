/*
 * Settings window that switches between panels and reports a clock shifted by offset. The offset
 * starts at four hours and ResetTime zeroes it. OpenDownloadsBrowser shows the downloads folder in
 * the file browser and arms the wallpaper choice that image icons check.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class settings : program
{
    public static settings instance { get; private set; }
    public DateTime current_time;
    /// <summary>
    /// True only once the offset is zero, e.g. after ResetTime.
    /// </summary>
    public bool CorrectTime => offset == TimeSpan.Zero;
    public folder_icon downloads_folder;
    public TimeSpan offset = new TimeSpan(4, 0, 0);
    public GameObject default_panel;
    public GameObject active_panel;
    public override void Setup() { }
    public void SetPanel(GameObject new_panel)
    {
        // Choosing the panel that is already active skips the hide; active_panel must be non-null
        // before the first call with a different panel.
        if (active_panel != new_panel)
        {
            active_panel.SetActive(false);
        }
        new_panel.SetActive(true);
        active_panel = new_panel;
    }
    [Serializable]
    public class SettingTypeMap
    {
        public SettingsType type; // Enum key
        public GameObject panel; // Associated panel
    }
    public override void SetInstance()
    {
        instance = this;
    }
    public void ResetTime()
    {
        offset = TimeSpan.Zero;
    }
    public DateTime GetTimeWithOffset()
    {
        // Read from the real clock on every call, so the time runs whether or not Settings is open.
        current_time = System.DateTime.Now;
        // Example: at 10:00 local time with the initial four-hour offset, this returns 14:00.
        return current_time + offset;
    }
    public void OpenDownloadsBrowser()
    {
        Debug.Log("Opening download browser");
        // The flag is set before the folder opens, so the next image opened is checked against the
        // wallpaper task.
        image_icon.choosing_wallpaper = true;
        file_browser.instance.Setup();
        Desktop.instance.OpenApplication(downloads_folder.icon);
        file_browser.instance.ShowFolder(downloads_folder);
    }
}
