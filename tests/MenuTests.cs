/*
 * Plays MenuScene and LevelsScene through the Play helpers and checks what each menu button, arrow
 * and Escape press leaves shown, stored in PlayerPrefs, written to the console or loaded. Button
 * calls switch panels at once, while a level load they request shows only after the next
 * Engine.Frame; Output captures the ad and OpenURL lines that the scripts print.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Main menu, horse selection and level select, in MenuScene and LevelsScene as the example builds them.</summary>
public class MenuTests : Play
{
    // Job 1: MenuSceneScript on the menu canvas, with the menu camera, the selection panel and Uiroot.
    [Fact]
    public void MenuStartsAtFullSpeedWithAnAdAndPlayOpensSelection()
    {
        // The time scale starts at 0.1 so that loading the menu is seen to reset it to 1; the load
        // itself shows a Chartboost interstitial.
        Time.timeScale = 0.1f;
        var output = Output(() => Load("MenuScene"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Chartboost: interstitial shown", output);

        Find<MenuSceneScript>("MenuCanvas").play();
        Assert.False(Shown("MenuCanvas"));
        Assert.False(Shown("MenuCamera"));
        Assert.True(Shown("Selection"));
        Assert.True(Shown("Uiroot"));
    }

    [Fact]
    public void MenuLinksOpenAddressesAndEscapeQuits()
    {
        Load("MenuScene");
        var menu = Find<MenuSceneScript>("MenuCanvas");
        // More, rate and fb each open one address, giving three OpenURL lines, one of them the
        // Facebook page.
        var output = Output(() => { menu.More(); menu.rate(); menu.fb(); });
        Assert.Equal(3, Regex.Matches(output, "Application.OpenURL ").Count);
        Assert.Contains("https://www.facebook.com/Apposdev/", output);

        // Escape on the menu quits, which the engine records in Engine.quit.
        Key(KeyCode.Escape);
        Assert.True(Engine.quit);
    }

    // Job 2: SmoothCam on the selection camera with Horse1..Horse4 and dragon1, d2, d3, d4; TexcherChange beside it.
    [Fact]
    public void RightArrowShowsSavesAndFollowsTheNextHorse()
    {
        Load("MenuScene");
        Find<MenuSceneScript>("MenuCanvas").play();
        // One frame after play lets the selection scripts start before the arrow is pressed.
        Engine.Frame();
        var camera = Find("SelectionCamera");
        var horse = Find("Horse2").transform;
        camera.GetComponent<SmoothCam>().RightArrow();
        // The distance is taken after RightArrow, so a smaller one 10 frames later shows the
        // camera moving toward Horse2, its new target; SelectedAnimal 1 is Horse2's index counted
        // from 0.
        float before = Vector3.Distance(camera.transform.position, horse.position);
        Engine.Frame(10);

        Assert.True(Shown("Horse2") && Shown("d2"));
        Assert.False(Shown("Horse1") || Shown("dragon1") || Shown("Horse3") || Shown("d3"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedAnimal"));
        Assert.Same(horse, camera.GetComponent<SmoothCam>().target);
        Assert.True(Vector3.Distance(camera.transform.position, horse.position) < before);
        Assert.Equal("Horse2Texture", camera.GetComponent<TexcherChange>().dragonMat.mainTexture.name);
    }

    [Fact]
    public void ArrowsWrapAroundTheFourHorses()
    {
        Load("MenuScene");
        var smooth = Find<SmoothCam>("SelectionCamera");
        // count runs from 0 to 3 and wraps: LeftArrow from 0 gives 3, and RightArrow from 3 gives
        // 0.
        smooth.LeftArrow();
        Assert.Equal(3, smooth.count);
        smooth.RightArrow();
        Assert.Equal(0, smooth.count);
    }

    // Job 3: LevelsScript under Uiroot with its pages, panels, loading child and one lock a build index.
    [Fact]
    public void LevelSelectHidesFinishedLocksAndLoadsTheChosenLevel()
    {
        // With opl 3, Lock0 and Lock3 are hidden and Lock4 still shows.
        PlayerPrefs.SetInt("opl", 3);
        Load("MenuScene");
        Find<MenuSceneScript>("MenuCanvas").play();
        Engine.Frame();
        Assert.False(Shown("Lock0") || Shown("Lock3"));
        Assert.True(Shown("Lock4"));

        var levels = Find<LevelsScript>("LevelsScript");
        // next2 stores 2 as Unlock and swaps the mode page for the first level page.
        levels.next2();
        Assert.Equal(2, PlayerPrefs.GetInt("Unlock"));
        Assert.True(Shown("SubLevels1"));
        Assert.False(Shown("LevelsMode"));

        // level5 shows the loading child and hides the page at once; Level5 is loaded on the next
        // frame.
        levels.level5();
        Assert.True(Shown("loading"));
        Assert.False(Shown("SubLevels1"));
        Engine.Frame();
        Assert.Equal("Level5", Application.loadedLevelName);
    }

    [Fact]
    public void PagesStepAndRightShowsNdAfterLeft()
    {
        Load("LevelsScene");
        var levels = Find<LevelsScript>("LevelsScript");
        // RIGHT1 to RIGHT3 step the level pages 1, 2, 3 and back to 1.
        levels.RIGHT1();
        Assert.True(Shown("SubLevels2") && !Shown("SubLevels1") && !Shown("SubLevels3"));
        levels.RIGHT2();
        Assert.True(Shown("SubLevels3") && !Shown("SubLevels2"));
        levels.RIGHT3();
        Assert.True(Shown("SubLevels1") && !Shown("SubLevels3"));

        // right steps the labels st, nd, rd; the third right is not checked, but a left after it
        // must give st and the next right nd.
        levels.right();
        Assert.True(Shown("nd") && !Shown("st"));
        levels.right();
        Assert.True(Shown("rd") && !Shown("nd"));
        levels.right();
        levels.left();
        Assert.True(Shown("st") && !Shown("nd"));
        levels.right();
        Assert.True(Shown("nd") && !Shown("rd"));
    }

    [Fact]
    public void PanelsBackLevel14StoresAndEscape()
    {
        Load("LevelsScene");
        var levels = Find<LevelsScript>("LevelsScript");
        // locked opens AddPanel and cross closes it; LBack returns to the menu canvas and camera.
        levels.locked();
        Assert.True(Shown("AddPanel"));
        levels.cross();
        Assert.False(Shown("AddPanel"));
        levels.LBack();
        Assert.True(Shown("MenuCanvas") && Shown("MenuCamera") && !Shown("SubLevels1"));
        var output = Output(() => { levels.LoneSniper(); levels.CrocAttack(); levels.BankRobbers(); levels.Jail(); });
        Assert.Equal(4, Regex.Matches(output, "Application.OpenURL market://").Count);

        // level14 hides the Levels object at once and loads Level14 on the next frame.
        levels.level14();
        Assert.False(Shown("Levels"));
        Engine.Frame();
        Assert.Equal("Level14", Application.loadedLevelName);

        Load("LevelsScene");
        // Back only swaps panels: Uiroot hides and the menu canvas shows, with no scene load.
        Find<LevelsScript>("LevelsScript").Back();
        Assert.False(Shown("Uiroot"));
        Assert.True(Shown("MenuCanvas"));

        Load("LevelsScene");
        // Escape in LevelsScene loads MenuScene and shows an Ads_Manager interstitial.
        output = Output(() => Key(KeyCode.Escape));
        Assert.Equal("MenuScene", Application.loadedLevelName);
        Assert.Contains("Ads_Manager: interstitial shown", output);
    }
}
