/*
 * Runs the menu through Program and checks it by the State string and by console text. The console
 * text comes from stubs that print instead of acting, such as ads, Quit, OpenURL and LoadScene.
 * The constructor runs before each test, deleting the saved-values file so each test starts with
 * nothing saved and sending the console to a StringWriter the asserts can read. Calling Launch a
 * second time after a press checks that a choice outlives a launch, since the new menu reads the
 * same file.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
    private readonly StringWriter output = new StringWriter();

    public MainMenuTests()
    {
        File.Delete("playerprefs.txt");
        Console.SetOut(output);
    }

    [Fact]
    public void FreshLaunchAsksConsentWithSoundOffAndLowQuality()
    {
        // Setting 0 first means the later assert of 1 shows that Launch restores the time scale.
        Time.timeScale = 0;
        Assert.Equal("PrivacyDialogue lowquality off audiosource, audio off, quality 0", Program.State(Program.Launch()));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Banner TOP SmartBanner", output.ToString());
    }

    [Fact]
    public void AgreeIsKeptAndDeclineQuits()
    {
        var menu = Program.Launch();
        menu.AgreeButton();
        Assert.Equal("lowquality on audiosource, audio on, quality 0", Program.State(menu));
        // The fresh menu shows the same state with no privacy dialog, so the agreement and the
        // sound it turns on were saved.
        Assert.Equal("lowquality on audiosource, audio on, quality 0", Program.State(Program.Launch()));
        menu.Decline();
        Assert.EndsWith("Quit\n", output.ToString());
    }

    [Fact]
    public void PlayShowsInterstitialThenLevelSelection()
    {
        Program.Launch().onPlay();
        Assert.EndsWith("Interstitial\nLoadScene LevelSelection\n", output.ToString());
    }

    [Fact]
    public void RateUsAndMoreAppsOpenTheStorePage()
    {
        var menu = Program.Launch();
        menu.onRateus();
        menu.onMoreApp();
        var page = "OpenURL https://play.google.com/store/apps/details?id=" + Application.identifier + "\n";
        Assert.EndsWith(page + page, output.ToString());
    }

    [Fact]
    public void ExitQuits()
    {
        Program.Launch().Exit();
        Assert.EndsWith("Quit\n", output.ToString());
    }

    [Fact]
    public void OptionsOpenAndHide()
    {
        var menu = Program.Launch();
        menu.onOption();
        Assert.True(menu.SettingDialouge.activeSelf);
        menu.OptionDialougeHide();
        Assert.False(menu.SettingDialouge.activeSelf);
    }

    [Fact]
    public void QualityIsShownAndKept()
    {
        // Each entry holds a button, the name prefix of the toggle it should leave active, and the
        // level it sets. Each round presses one level and then the next in turn, so for i = 2 it
        // presses low (0) and then high (5). Saving 4 first makes the starting level differ from
        // every level checked.
        var levels = new[] { ("OnHighQuality", "high", 5), ("OnMediumQuality", "Medium", 3), ("OnLowQuality", "low", 0) };
        for (var i = 0; i < 3; i++)
        {
            PlayerPrefs.SetInt("qualitylvl", 4);
            var menu = Program.Launch();
            foreach (var (button, lit, level) in new[] { levels[i], levels[(i + 1) % 3] })
            {
                Program.Press(menu, button);
                var state = $"PrivacyDialogue {lit}quality off audiosource, audio off, quality {level}";
                Assert.Equal(state, Program.State(menu));
                Assert.Equal(state, Program.State(Program.Launch()));
            }
        }
    }

    [Fact]
    public void SoundIsShownAndKept()
    {
        foreach (var (button, sound) in new[] { ("SoundOn", "on"), ("Soundoff", "off") })
        {
            var menu = Program.Launch();
            Program.Press(menu, button);
            var state = $"PrivacyDialogue lowquality {sound} audiosource, audio {sound}, quality 0";
            Assert.Equal(state, Program.State(menu));
            Assert.Equal(state, Program.State(Program.Launch()));
        }
    }

    [Fact]
    public void OtherSavedValuesLeaveTogglesAsLaidOut()
    {
        PlayerPrefs.SetInt("Sound", 2);
        PlayerPrefs.SetInt("qualitylvl", 4);
        // The values 2 and 4 match no case the menu checks, so every toggle keeps its laid-out
        // state and audio stays enabled, while 4 is still applied as the quality level.
        Assert.Equal("PrivacyDialogue highquality Mediumquality lowquality on off audiosource, audio on, quality 4", Program.State(Program.Launch()));
    }
}
