/*
 * Checks the main menu scene through MainMenu_627 on Menu: its opening layout, Play loading the
 * Game scene, store links written to the captured console, and the exit dialog taking the place of
 * the four menu buttons.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : SceneTest
{
    static MainMenu_627 OpenMenu()
    {
        Open("Main_Menu_Scene");
        return Find<MainMenu_627>("Menu");
    }

    [Fact]
    public void OpensWithTheEventSystemUnderTheCameraAndNoLeftoverUI()
    {
        OpenMenu();
        Assert.Same(GameObject.Find("Main Camera").transform, GameObject.Find("EventSystem").transform.parent);
        Assert.False(On("UI"));
    }

    [Fact]
    public void PlayLoadsTheNextSceneInBuildOrder()
    {
        OpenMenu().Play();
        Engine.Frame();
        Assert.Equal("Game", Loaded);
    }

    [Fact]
    public void MoreAppsAndRateUsOpenTheStorePages()
    {
        OpenMenu().MoreApps();
        Find<MainMenu_627>("Menu").FeedBack();
        // SceneTest redirects the console into log, and RateUs must write its analytics line right
        // after the rate-us page.
        Assert.Contains("more-apps page", log.ToString());
        Assert.Contains("rate-us page\n[flurry] RateUs mainmenu", log.ToString());
    }

    [Fact]
    public void ExitDialogSwapsWithTheButtonsAndYesQuits()
    {
        string[] buttons = { "Play", "MoreApps", "Feedback", "Exit" };
        MainMenu_627 menu = OpenMenu();
        menu.Exit();
        Assert.True(On("ExitDialog"));
        Assert.DoesNotContain(buttons, On);
        menu.ButtonNo();
        Assert.False(On("ExitDialog") || Engine.quitting);
        Assert.All(buttons, b => Assert.True(On(b)));
        menu.ButtonYes();
        Assert.True(Engine.quitting);
    }
}
