/*
 * Checks the level selection scene through the script on Script_Holder. Each test sets its saved
 * level or singleton settings first, opens the scene, and then checks locks, buttons, audio,
 * quality and scene loads. Engine.Run advances time so the timed loading bar can be checked.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : SceneTest
{
    /// <summary>
    /// Opening runs one frame, so the returned script has already applied the saved level and the
    /// settings.
    /// </summary>
    static Level_Selection_Script OpenLevels()
    {
        Open("Level_Selection_Scene");
        return Find<Level_Selection_Script>("Script_Holder");
    }

    [Fact]
    public void OpensTheSavedLevelsWithTheSettings()
    {
        PlayerPrefs.SetInt("Level_To_Load", 3);
        Singleton_Cls.Instance.quality_Integer = 2;
        OpenLevels();
        for (int i = 1; i <= 10; i++)
        {
            // With level 3 saved, Lock1 to Lock3 are hidden and Level1 to Level3 are clickable,
            // while Lock4 onward shows a lock and a disabled button.
            Assert.Equal(i > 3, On("Lock" + i));
            Assert.Equal(i <= 3, Find<Button>("Level" + i).enabled);
        }
        Assert.Equal((2, 2, 1f), (QualitySettings.GetQualityLevel(), PlayerPrefs.GetInt("Quality_Integer"), AudioListener.volume));
        AudioSource music = Find<AudioSource>("Script_Holder");
        Assert.True(music.isPlaying && music.clip.name == "Menu Music");
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(11, 10)]
    public void HoldsTheSavedLevelWithinOneAndTen(int saved, int opened)
    {
        PlayerPrefs.SetInt("Level_To_Load", saved);
        OpenLevels();
        Assert.Equal(opened, PlayerPrefs.GetInt("Level_To_Load"));
        // A saved 0 opens as 1 and 11 as 10; the clamped value is written back, and exactly that
        // many locks are hidden.
        Assert.Equal(opened, Enumerable.Range(1, 10).Count(i => !On("Lock" + i)));
    }

    [Fact]
    public void SoundModeOneMutes()
    {
        Singleton_Cls.Instance.Sound_Mode = 1;
        OpenLevels();
        Assert.Equal(0, AudioListener.volume);
    }

    [Fact]
    public void PickedLevelLoadsOnceTheBarFills()
    {
        OpenLevels().LoadLevel(2);
        Assert.True(On("Loading_Image") && StaticVariables.MaxLevels == 2);
        // The bar stays empty for 3.9 seconds, is partly filled a second later, and the game scene
        // has loaded after another second.
        Engine.Run(3.9f);
        Assert.Equal(0, Find<Image>("Loading_Bar").fillAmount);
        Engine.Run(1);
        Assert.InRange(Find<Image>("Loading_Bar").fillAmount, 0.1f, 0.9f);
        Engine.Run(1);
        Assert.Equal("belnetiaGame", Loaded);
    }

    [Fact]
    public void BackLoadsTheModeSelection()
    {
        OpenLevels().Back_Button_Pressed();
        Engine.Frame();
        Assert.Equal("Mode_Selection_Scene", Loaded);
    }

    [Fact]
    public void PausingAndQuittingSaveTheSettingsForTheNextRun()
    {
        Level_Selection_Script levels = OpenLevels();
        Singleton_Cls.Instance.quality_Integer = 3;
        Singleton_Cls.Instance.Sound_Mode = 1;
        levels.OnApplicationPause();
        Assert.Equal((3, 1), (PlayerPrefs.GetInt("Quality_Integer"), PlayerPrefs.GetInt("Sound_Value")));
        Singleton_Cls.Instance.quality_Integer = 4;
        Application.Quit();
        // Quitting must also have saved quality 4, because clearing the singleton makes it rebuild
        // from PlayerPrefs, as at the next launch.
        ForgetSettings();
        Assert.Equal((4, 1), (Singleton_Cls.Instance.quality_Integer, Singleton_Cls.Instance.Sound_Mode));
    }
}
