/*
 * Drives level 1's scene, and levels 2 and 4 where a test moves on, through the inherited Play and
 * Run helpers. These take player commands such as click, type, key and wait, separated by '|', and
 * the tests then read the results back with Find, Shown and Done. Every test begins with Play,
 * which resets the key swaps, caps lock and wallpaper choice before loading, so the tests don't
 * lean on each other's leftovers. Win and Install bring a level to a state that several tests
 * share. Game time is Engine.frameCount at 1/60 s a frame, so every wait is measured in frames and
 * not in wall-clock time.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The desktop's parts that every level shares, played through level 1's scene.
/// </summary>
public class desktop_tests : level_test
{
    [Fact]
    public void Login_panel_needs_both_fields_to_sign_up_and_the_same_pair_to_log_in()
    {
        Play(1);
        // The moment is invoked directly to bring up the login panel, without waiting for it to
        // happen in play.
        Find<login_moment>("Moments").Invoke();
        // Only the username is filled, so sign up must be refused.
        Run("click User|type tux|click SignUp");
        Assert.Equal("Please enter a username and password", Find<TMP_Text>("Error").text);
        // Five seconds of game time are expected to be enough for the error text to clear.
        Run("wait 5");
        Assert.Equal("", Find<TMP_Text>("Error").text);
        // With both fields filled, sign up succeeds and the panel hides.
        Run("click Pass|type pw|click SignUp");
        Assert.False(Shown("LoginPanel"));
        Find<login_moment>("Moments").Invoke();
        // The test relies on the fields keeping their text between showings: Pass now reads pwx,
        // which differs from the signed-up pw.
        Run("click Pass|type x|click LogIn");
        Assert.Equal("Incorrect username or password", Find<TMP_Text>("Error").text);
        // Backspace takes Pass back to pw, the signed-up pair, so log in succeeds.
        Run("click Pass|key Backspace|click LogIn");
        Assert.False(Shown("LoginPanel"));
    }

    [Fact]
    public void Task_list_shows_each_task_and_hide_tasks_toggles_it()
    {
        // Opening README.please first makes the Open File line below read Completed.
        Play(1, "click README.please|click HideTasks");
        Assert.False(Shown("Tasks"));
        Assert.True(Shown("TaskList"));
        Run("click HideTasks");
        Assert.True(Shown("Tasks"));
        var text = Find<TMP_Text>("Tasks").text;
        Assert.Contains("Open File: Open the file README.please (Completed)", text);
        Assert.Contains("Change Wallpaper: Download pengin.png in the web browser and then set it as new wallpaper in the settings. (Not Completed)", text);
    }

    /// <summary>
    /// 14.9 s is 894 frames and the limit, 15 s, is 900, so the first check falls just before the
    /// limit and the second, at 906 frames, just after it.
    /// </summary>
    [Fact]
    public void Stress_meter_fills_in_15_seconds_and_then_fails_the_level()
    {
        Play(1, "wait 14.9");
        Assert.True(Shown("Desktop"));
        Assert.InRange(Find<RectMask2D>("Meter").padding.z, 0.5f, 2f);
        Run("wait 0.2");
        Assert.False(Shown("Desktop"));
        Assert.True(Shown("LevelFailed"));
    }

    [Fact]
    public void Stress_meter_level_and_rate_change_by_percent_and_seconds()
    {
        Play(1);
        var meter = stress_o_meter.instance;
        float level = meter.stress_level;
        // The changes are in percent and the level is a fraction, so +30 then -10 nets +20 %, or
        // 0.2.
        meter.IncreaseStressLevel(30);
        meter.ReduceStressLevel(10);
        Assert.Equal(level + 0.2f, meter.stress_level, 0.0001f);
        // SpeedupStressIncrease(5) is expected to set the rate to 0.1, and
        // SlowdownStressIncrease(10) then halves it to 0.05.
        meter.SpeedupStressIncrease(5);
        Assert.Equal(0.1f, meter.stress_increase, 0.0001f);
        meter.SlowdownStressIncrease(10);
        Assert.Equal(0.05f, meter.stress_increase, 0.0001f);
    }

    [Fact]
    public void Level_over_loads_the_next_level_restarts_and_quits()
    {
        Play(1);
        Win();
        // Build index is one less than the level number, so Next from level 1 loads index 1.
        Run("click Next");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        var canvas = Find<level_2_script>("Canvas");
        Win();
        // The Canvas component from before Restart must compare equal to null, and a new one must
        // exist in its place.
        Run("click Restart");
        Assert.True(canvas == null);
        Assert.NotNull(Find<level_2_script>("Canvas"));
        Play(4);
        Win();
        // Debug.LogError writes through Console.WriteLine, so the console is redirected to capture
        // it and is restored before the asserts run.
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        // Level 4 has no next level, so LoadScene logs an error, index 3 stays active and the
        // success panel stays shown.
        Run("click Next");
        Console.SetOut(console);
        Assert.StartsWith("Error: ", log.ToString());
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.True(Shown("LevelSuccess"));
        Run("click Quit");
        Assert.True(Application.quitRequested);
    }

    /// <summary>
    /// A frame runs both before and after every task is marked completed, so the level sees the
    /// change while a frame is running.
    /// </summary>
    void Win()
    {
        Run("wait 0");
        task_manager.instance.tasks.ForEach(task => task.completed = true);
        Run("wait 0");
    }

    [Fact]
    public void Windows_show_one_at_a_time_with_one_bar_icon_each()
    {
        // Three clicks open only two windows. The browser's second click must not add a second bar
        // icon, and only the last window opened stays shown.
        Play(1, "click Browser|click Settings|click Browser");
        Assert.True(Shown("BrowserWindow"));
        Assert.False(Shown("SettingsWindow"));
        Assert.Equal(2, Find("BottomBar").transform.childCount);
        // A bar icon toggles its window, hiding it on the first click and showing it on the
        // second.
        Run("click browser_logo");
        Assert.False(Shown("BrowserWindow"));
        Run("click browser_logo");
        Assert.True(Shown("BrowserWindow"));
        Run("click Minimize|click settings_logo");
        Assert.True(Shown("SettingsWindow"));
        // Close, unlike Minimize, removes the window's bar icon, which leaves one.
        Run("click Close");
        Assert.False(Shown("SettingsWindow"));
        Assert.Equal(1, Find("BottomBar").transform.childCount);
    }

    [Fact]
    public void Browser_shows_known_pages_the_error_page_and_the_bank_behind_its_login()
    {
        Play(1, "click Browser");
        Assert.True(Shown("HomePage"));
        Run("click AddressBar|type www.your-bank.il|click Go");
        Assert.True(Shown("BankLoginPage"));
        // [..^1] drops the last character of the username, so this first attempt must fail.
        Run("click Username", "type " + level_scene.bank_username[..^1], "click Password", "type " + level_scene.bank_password, "click LogIn");
        Assert.Equal("Wrong username or password", Find<TMP_Text>("BankError").text);
        Assert.Equal(Color.red, Find<TMP_Text>("BankError").color);
        // Typing the missing last character appends it to the kept field text, which completes the
        // username.
        Run("click Username", "type " + level_scene.bank_username[^1], "click LogIn");
        Assert.True(Shown("BankPage"));
        Assert.Equal("", Find<TMP_Text>("BankError").text);
        // key Return is expected to navigate as Go does; an unknown address shows ErrorPage and
        // hides the bank.
        Run("click AddressBar|type x|key Return");
        Assert.True(Shown("ErrorPage"));
        Assert.False(Shown("BankPage"));
    }

    [Fact]
    public void File_browser_shows_copies_of_the_folder_without_piling_them_up()
    {
        // Downloads is opened twice with a frame after, and the list must still hold the one file,
        // not a copy per opening.
        Play(1, download, "click Download|click Downloads|click Downloads|wait 0");
        Assert.Equal(1, Find("Content").transform.childCount);
        Assert.Equal("pengin.png", Find("Content").GetComponentsInChildren<TMP_Text>()[0].text);
    }

    [Fact]
    public void Image_viewer_shows_the_clicked_file_picture()
    {
        Play(1, download, "click Downloads|click pengin.png");
        // The sprite is named after the file without its extension.
        Assert.Equal("pengin", Find<Image>("Picture").sprite.name);
    }

    [Fact]
    public void Settings_clock_runs_4_hours_ahead_until_reset_and_panels_show_one_at_a_time()
    {
        Play(1, "wait 0");
        // Assert.Contains checks the clock text against the two readings Clock returns.
        Assert.Contains(Find<TMP_Text>("Clock").text, Clock(4));
        Run("click Settings|click Keyboard");
        Assert.True(Shown("KeyboardPanel"));
        Assert.False(Shown("TimePanel"));
        // Keys swapped by hand must be cleared by ResetKeys, leaving the keybinds empty.
        key_bind_changer.SwapKeybinds(KeyCode.W, KeyCode.A);
        Run("click ResetKeys");
        Assert.Empty(key_bind_changer.keybinds);
        Run("click Time|click ResetTime|click Close|wait 0");
        Assert.False(Shown("KeyboardPanel"));
        Assert.Contains(Find<TMP_Text>("Clock").text, Clock(0));
    }

    /// <summary>
    /// The clock's possible readings for the last second, hours ahead of the real time.
    /// </summary>
    static string[] Clock(double hours)
    {
        // With hours 4 at 12:00:00, this returns 16:00:00 and 15:59:59. The earlier reading covers
        // a second ticking over between the clock and the check.
        var time = DateTime.Now.AddHours(hours);
        return new[] { time.ToString("HH:mm:ss"), time.AddSeconds(-1).ToString("HH:mm:ss") };
    }

    [Fact]
    public void Music_plays_and_pauses_the_icon_song_with_its_progress()
    {
        // AudioSource.Play sets isPlaying only when a clip is set, so this shows the song was
        // assigned.
        Play(1, "click Music|click PlayPause");
        var source = Find<AudioSource>("MusicPlayer");
        Assert.True(source.isPlaying);
        Assert.Equal("song", source.clip.name);
        // The Animator's speed follows the playback: 1 while playing and 0 while paused.
        Assert.Equal(1, Find<Animator>("MusicPlayer").speed);
        Run("click PlayPause");
        Assert.False(source.isPlaying);
        Assert.Equal(0, Find<Animator>("MusicPlayer").speed);
    }

    [Fact]
    public void Install_shows_the_terminal_once_the_animation_has_ended()
    {
        Install();
        Assert.True(Shown("Terminal"));
        Assert.False(Shown("Desktop"));
        Assert.True(Done("Install Program"));
    }

    void Install()
    {
        // Both tasks are added by hand, since level 1 doesn't have them on its own.
        Play(1);
        task_manager.instance.AddInstallProgramTask();
        task_manager.instance.AddOpenRestartGraphicsDrivers();
        // 2.9 s is still too early; another 0.2 s must end the install, so it is expected to
        // finish between 2.9 and 3.1 s of game time.
        Run("click Install|click InstallButton|wait 2.9");
        Assert.False(Shown("Terminal"));
        Assert.False(Done("Install Program"));
        Run("wait 0.2");
    }

    [Fact]
    public void Terminal_lists_commands_rejects_unknown_ones_and_resets_graphics()
    {
        Install();
        Run("type help|key Return");
        var terminal = Find<terminal>("Terminal");
        // Every entry of commands must appear in the help output as name - description.
        foreach (var command in terminal.commands)
        {
            Assert.Contains(command.Key + " - " + command.Value, terminal.outputField.text);
        }
        Run("type cd|key Return");
        // The output holds the prompt echoing the command, then the reply, each ending in a
        // newline.
        Assert.Equal("~/home$ cd\nNO CD ROOM :(\n", terminal.outputField.text);
        Run("type sudo|key Return");
        Assert.Contains("Command not found", terminal.outputField.text);
        Assert.False(Done("Restart Graphics Drivers"));
        // reset_graphics closes the terminal and completes its task.
        Run("type reset_graphics|key Return");
        Assert.False(Shown("Terminal"));
        Assert.True(Done("Restart Graphics Drivers"));
    }
}
