/*
 * Plays each of levels 1 to 4 through its scene and checks that a task completes only on its
 * intended action. Completing all of a level's tasks must show LevelSuccess. Hit sets a mole up
 * directly instead of waiting for its timer, so the score can be driven click by click.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each level's own tasks, played through its scene.
/// </summary>
public class level_tests : level_test
{
    [Fact]
    public void Level1_opening_the_readme_completes_open_file()
    {
        // Opening another file first must not complete Open File.
        Play(1, "click NewText.txt");
        Assert.False(Done("Open File"));
        Run("click README.please");
        Assert.True(Done("Open File"));
    }

    [Fact]
    public void Level1_wallpaper_chosen_in_settings_completes_and_with_both_tasks_wins()
    {
        // Choosing the picture from settings both opens it in the viewer and completes the task.
        // The level still waits for Open File before it succeeds.
        Play(1, download, "click Settings|click Wallpaper|click Choose|click pengin.png");
        Assert.True(Shown("ImageViewer"));
        Assert.True(Done("Change Wallpaper"));
        Assert.False(Shown("LevelSuccess"));
        Run("click README.please");
        Assert.True(Shown("LevelSuccess"));
        Assert.False(Shown("Desktop"));
        Assert.Equal(0, stress_o_meter.instance.stress_increase);
    }

    [Fact]
    public void Level1_wallpaper_opened_from_the_downloads_icon_stays_open()
    {
        // Opening the same file from the Downloads icon only views it.
        Play(1, download, "click Downloads|click pengin.png");
        Assert.True(Shown("ImageViewer"));
        Assert.False(Done("Change Wallpaper"));
    }

    /// <summary>
    /// W and A are swapped, so Aoa comes out as Wow. In the third case, o, then A typed before it,
    /// gives Wo, and the following a becomes w after it.
    /// </summary>
    [Theory]
    [InlineData("type Aoa, Linux is the best.", "Wow, Linux is the best.", true)]
    [InlineData("type Wow, Linux is the best.", "Aoa, Linux is the best.", false)]
    [InlineData("type o|key LeftArrow|type A|key RightArrow|type a, Linux is the best.", "Wow, Linux is the best.", true)]
    public void Level2_retyping_with_w_and_a_swapped(string typing, string written, bool completes)
    {
        Play(2, "click NewText.txt|click Input", typing, "click Save");
        Assert.Equal(written, Find<TMP_InputField>("Input").text);
        Assert.Equal(completes, Done("Edit Document"));
    }

    [Theory]
    [InlineData("linux@linux.com", true)]
    [InlineData("tux@linux.com", false)]
    public void Level3_mail_on_the_upside_down_desktop(string to, bool completes)
    {
        Play(3, "click Browser|click AddressBar|type www.email.to|key Return|click To", "type " + to, "click Send");
        // The level-3 desktop is upside down, turned 180 degrees.
        Assert.Equal(180, Find("Desktop").transform.rotation.eulerAngles.z);
        Assert.Equal(completes, Done("Mail To"));
    }

    [Fact]
    public void Level4_moles_score_open_the_login_once_and_complete_at_300()
    {
        Play(4, "click Whack-a-mole|wait 0");
        // From 0, a Windows mole gives +10, reaching 10; a Linux mole gives -15, reaching -5; an
        // Apple mole gives +20, reaching 15.
        Hit("Mole1", mole => mole.windowsMole);
        Assert.Equal(10, whack_a_mole_btn.score);
        Hit("Mole2", mole => mole.linuxMole);
        Assert.Equal(-5, whack_a_mole_btn.score);
        Hit("Mole3", mole => mole.appleMole);
        // Mole4 is clicked without Hit, and the score must still read 15.
        Find<whack_a_mole_btn>("Mole4").DesiredWaitTime = DateTime.Now.AddMinutes(1);
        Run("click Mole4");
        Assert.Equal("Score: 15", Find<TMP_Text>("Score").text);
        // Apple moles climb from 15 by 20, through 195 to 215. The login panel must stay hidden
        // until the score passes 200.
        while (whack_a_mole_btn.score < 200)
        {
            Assert.False(Shown("LoginPanel"));
            Hit("Mole5", mole => mole.appleMole);
        }
        Assert.True(Shown("LoginPanel"));
        Run("click User|type tux|click Pass|type pw|click SignUp");
        // From 215 on to 315, the task completes only at 300, and the login panel must not come
        // back.
        while (whack_a_mole_btn.score < 300)
        {
            Assert.False(Done("Whack A Mole"));
            Hit("Mole6", mole => mole.appleMole);
        }
        Assert.False(Shown("LoginPanel"));
        Assert.True(Done("Whack A Mole"));
        Assert.True(Shown("LevelSuccess"));
    }

    /// <summary>
    /// Puts a mole up in the hole, as its timer would, and clicks it.
    /// </summary>
    void Hit(string hole, Func<whack_a_mole_btn, Sprite> mole)
    {
        var button = Find<whack_a_mole_btn>(hole);
        // The sprite set on the hole's Image decides which kind of mole the click scores.
        button.showMole = true;
        button.DesiredWaitTime = DateTime.Now.AddMinutes(1);
        Find<Image>(hole).sprite = mole(button);
        Run("click " + hole);
    }
}
