/*
 * Drive Game through text actions and check its screen lines and printed output. The constructor
 * resets the static engine state and redirects the console, since each test builds fresh Game
 * objects that start at the main menu but share PlayerPrefs and the other statics; parallel runs
 * are off for the same reason. Printed returns and clears what was written since its last call, so
 * each check sees only the output of the actions just before it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// PlayerPrefs, Time, AudioListener and the asked-for scene are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    private readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // LevelSelected is static on the script and outlives scenes, so it is reset here too.
        Levelsslection.LevelSelected = 0;
        Console.SetOut(output);
    }

    /// <summary>
    /// Each call starts a new game at the main menu, while prefs set earlier in the same test stay.
    /// </summary>
    private static Game Play(params string[] actions)
    {
        Game game = new Game();
        foreach (string action in actions)
        {
            game.Do(action);
        }
        return game;
    }

    private string[] Printed()
    {
        string[] lines = output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        output.GetStringBuilder().Clear();
        return lines;
    }

    [Fact]
    public void MainMenuHidesRemoveAdsButtonOnceAdsAreRemoved()
    {
        Assert.Contains("remove-ads button shown", Play().Screen());
        // Set before the next Play, so the new main menu's Start already reads it.
        PlayerPrefs.SetInt("Removeads", 1);
        Assert.Contains("remove-ads button hidden", Play().Screen());
    }

    [Fact]
    public void PlayOpensLevelsMenu()
    {
        Assert.Equal("LevelsMenu", Play("click OnPlay").scene);
    }

    [Fact]
    public void EscapeTogglesQuitDialog()
    {
        Game game = Play("escape");
        Assert.Equal("main menu: quit panel shown, promotion hidden, remove-ads button shown, timeScale 0, volume 0",
            game.Screen());
        Assert.Equal(new[] { "ad: StartApp splash" }, Printed());

        game.Do("escape");
        Assert.Equal("main menu: quit panel hidden, promotion shown, remove-ads button shown, timeScale 1, volume 1",
            game.Screen());

        game.Do("set Removeads 1");
        game.Do("escape");
        Assert.Contains("quit panel shown", game.Screen());
        // Neither the closing escape nor the escape after Removeads printed anything.
        Assert.Empty(Printed());
    }

    [Fact]
    public void QuitDialogButtons()
    {
        Play("click onyes");
        Assert.Equal(new[] { "quit" }, Printed());

        Assert.Equal("main menu: quit panel hidden, promotion shown, remove-ads button shown, timeScale 1, volume 1",
            Play("escape", "click onno").Screen());
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        Play("click gametourest", "click gametruckcar", "click onrateus");
        // The last page uses Application.identifier, the game's own id.
        Assert.Equal(new[]
        {
            "open https://play.google.com/store/apps/details?id=com.example.busgame",
            "open https://play.google.com/store/apps/details?id=com.example.truckgame",
            "open https://play.google.com/store/apps/details?id=com.example.program",
        }, Printed());
    }

    [Fact]
    public void LevelSelectOpensUnlockedLevels()
    {
        Assert.Equal("level select: open levels 1, unlock-all button shown", Play("click OnPlay").Screen());
        // Unlocked 5 opens levels up to 6; 19 opens all 20 and hides the unlock-all button.
        Assert.Equal("level select: open levels 1 2 3 4 5 6, unlock-all button shown",
            Play("set Unlocked 5", "click OnPlay").Screen());
        Assert.Equal("level select: open levels 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17 18 19 20, unlock-all button hidden",
            Play("set Unlocked 19", "click OnPlay").Screen());
    }

    [Fact]
    public void LevelPickLoadsGameplayWithAnAdUnlessRemoved()
    {
        Assert.Equal("gameplay: level 6", Play("click OnPlay", "click ButtonClick 6").Screen());
        Assert.Equal(new[] { "ad: interstitial" }, Printed());

        Play("set Removeads 1", "click OnPlay", "click ButtonClick 7");
        Assert.Equal(7, Levelsslection.LevelSelected);
        Assert.Empty(Printed());

        // Level 21 is past the last level, so the pick is refused: the scene, the LevelSelected of
        // the pick before and the output all stay unchanged.
        Assert.Equal("LevelsMenu", Play("click OnPlay", "click ButtonClick 21").scene);
        Assert.Equal(7, Levelsslection.LevelSelected);
        Assert.Empty(Printed());
    }

    [Fact]
    public void BackReturnsToMainMenuUnpaused()
    {
        Game game = Play("click OnPlay");
        // Paused by hand to check that going back resets timeScale.
        Time.timeScale = 0;
        game.Do("click bckbtnlvl");
        Assert.Equal("MainMenu", game.scene);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CollisionLogsOnlyThePlayer()
    {
        Play("click OnPlay", "click ButtonClick 1", "hit Playertest", "hit Wall");
        // The interstitial comes from the level pick; only the Playertest hit logs, and the Wall
        // hit prints nothing.
        Assert.Equal(new[] { "ad: interstitial", "log: collision working" }, Printed());
    }
}
