/*
 * Enumerates four settings categories, stored as int values counting up from zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[System.Serializable]
public enum SettingsType
{
    Time,
    Localization,
    Keyboard,
    Wallpaper
}
