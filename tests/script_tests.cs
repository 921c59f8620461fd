/*
 * Calls the level scripts' methods directly on level 1, 2 or 4's built scene, checking what each
 * one changes. For each moment script, it checks that Fix undoes the effect. It also covers how
 * key swaps shape typed text and how the task manager decides each task type.
 */
using System;
using TMPro;
using UnityEngine;
using Xunit;

/// <summary>
/// Calls that a level's script or scene makes, on the objects of the built scene.
/// </summary>
public class script_tests : level_test
{
    [Fact]
    public void Linux_moments_invoke_and_fix()
    {
        Play(1);
        Find<flip_screen>("Moments").Invoke();
        // The flip turns the desktop 180 degrees, and Fix turns it back to 0.
        Assert.Equal(180, Find("Desktop").transform.rotation.eulerAngles.z);
        Find<flip_screen>("Moments").Fix();
        Assert.Equal(0, Find("Desktop").transform.rotation.eulerAngles.z);
        Find<Keyboard_rebinder>("Moments").Invoke();
        Assert.Equal(KeyCode.A, key_bind_changer.GetKeybind(KeyCode.W));
        Find<Keyboard_rebinder>("Moments").Fix();
        Assert.Equal(KeyCode.W, key_bind_changer.GetKeybind(KeyCode.W));
        Find<login_moment>("Moments").Invoke();
        Assert.True(Shown("LoginPanel"));
        Find<shift_time>("Moments").Invoke();
        // The time shift is 1 h 30 min, and Fix makes the settings report the correct time.
        Assert.Equal(new TimeSpan(1, 30, 0), settings.instance.offset);
        Find<shift_time>("Moments").Fix();
        Assert.True(settings.instance.CorrectTime);
        bool black = Shown("BlackScreen");
        int flashes = 0;
        Find<screen_epilepsy>("Moments").Invoke();
        // 180 frames are 3 s of game time. Each check comes before the next wait 0, and every
        // change of BlackScreen is counted.
        for (int frame = 0; frame < 180; frame++, Run("wait 0"))
        {
            flashes += black != Shown("BlackScreen") ? 1 : 0;
            black = Shown("BlackScreen");
        }
        // 20 changes make ten flashes, and the screen must end hidden.
        Assert.Equal(20, flashes);
        Assert.False(Shown("BlackScreen"));
    }

    [Fact]
    public void Key_rebinding_swaps_back_types_unswapped_keys_and_capitals_with_shift_unless_caps_lock()
    {
        // W and A are swapped in level 2: Ab comes out as Wb, and after CapsLock a shifted A comes
        // out lowercase, as w.
        Play(2, "click NewText.txt|click Input|type Ab|key CapsLock|type A");
        Assert.Equal("Wbw", Find<TMP_InputField>("Input").text);
        // Swapping an already swapped pair undoes it, so both keys map to themselves again.
        key_bind_changer.SwapKeybinds(KeyCode.W, KeyCode.A);
        Assert.Equal(KeyCode.W, key_bind_changer.GetKeybind(KeyCode.W));
        Assert.Equal(KeyCode.A, key_bind_changer.GetKeybind(KeyCode.A));
    }

    [Fact]
    public void Task_manager_completes_each_task_type_on_its_own_rule()
    {
        Play(4);
        var manager = task_manager.instance;
        manager.AddSentMoneyTask(100, "CZ-1", "42");
        // Amount, account and code must all match; changing any one of them leaves the task open.
        manager.TryCompleteSentMoneyTask(99, "CZ-1", "42");
        manager.TryCompleteSentMoneyTask(100, "CZ-2", "42");
        manager.TryCompleteSentMoneyTask(100, "CZ-1", "41");
        Assert.False(Done("Sent Money"));
        manager.TryCompleteSentMoneyTask(100, "CZ-1", "42");
        Assert.True(Done("Sent Money"));
        whack_a_mole_btn.score = 299;
        // 299 is below the 300 that completes the task.
        manager.TryCompleteWhackAMoleTask(299);
        Assert.False(Done("Whack A Mole"));
        manager.AddChangeWalpaperTask("tux.png");
        manager.TryCompleteChangeWalpaperTask("pengin.png");
        Assert.False(Done("Change Wallpaper"));
        manager.AddOpenFile("a.txt");
        manager.TryCompleteOpenFileTask("b.txt");
        Assert.False(Done("Open File"));
        // Mail To is expected to complete with only the address matching, even with an empty
        // subject and body.
        manager.AddMailToTask("tux@linux.com", "Hi", "Hello");
        manager.TryCompleteMailToTask("tux@linux.com", "", "");
        Assert.True(Done("Mail To"));
        manager.AddEditDocumentTask("a.txt", "Hello");
        // Edit Document is expected to complete even on empty text.
        manager.TryCompleteEditDocumentTask("");
        Assert.True(Done("Edit Document"));
    }
}
