/*
 * Drives the game through Host's typed commands and checks the scene index, texts and static
 * fields that result. The constructor wipes the shared statics and points persistentDataPath at a
 * fresh temporary directory, so each test starts at the main menu with no prefs or save files. Do
 * feeds commands to Host.Run, which loads any requested scene before returning, so the index it
 * hands back is the scene after the last command. Key presses last one step, because Host.Step
 * clears Input.down after each step.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics and files, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test for each job in ../shared/JOBS.md, played through the scenes that the host builds, then
/// the rules that the jobs rest on.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Input, the scene list and the game's counters are static and live across tests, so every one
    /// is set back before Host.Load(0) builds the menu.
    /// </summary>
    public JobTests()
    {
        // A new directory per test means PlayerPrefs.Read finds no file and every save slot starts
        // empty.
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        Application.quitting = false;
        Input.held.Clear();
        Input.down.Clear();
        Score.score = 0;
        Health.health = 100;
        script.count = 0;
        Timer.timeleft = 100;
        Host.Load(0);
    }

    private static script Player => Host.Find<script>("player");

    /// <summary>
    /// The status strings from Run are dropped; a test reads state through Host.scene, Find and the
    /// statics instead.
    /// </summary>
    private static int Do(params string[] commands)
    {
        foreach (string command in commands)
            Host.Run(command);
        return Host.scene;
    }

    /// <summary>
    /// Find gives null when the scene has no object of that name, and reading text then throws,
    /// which fails the test.
    /// </summary>
    private static string Shown(string name) => Host.Find<Text>(name).text;

    [Fact]
    public void LetsPlayStartsANewGame()
    {
        Score.score = 300;
        Health.health = 2;
        script.count = 5;
        Assert.Equal(1, Do("click letsplay"));
        Assert.Equal((0, 100, 0), (Score.score, Health.health, script.count));
    }

    [Fact]
    public void SliderSetsThePlayTimeInWholeSeconds()
    {
        // Run parses the slide value with the invariant culture, so "42.7" reads the same on any
        // machine.
        Do("slide 42.7");
        Assert.Equal("42.7", Shown("time"));
        Do("click letsplay");
        Assert.Equal("42", Shown("counter"));
    }

    [Fact]
    public void RandomizeSetsTextSliderAndCountdownAlike()
    {
        Do("click randomize");
        // InRange is inclusive at both ends, so 0 and 999 both pass.
        Assert.InRange(Timer.timeleft, 0, 999);
        Assert.Equal(Timer.timeleft.ToString(), Shown("time"));
        Assert.Equal(Timer.timeleft, Host.Find<Slider>("time slider").value);
    }

    [Fact]
    public void CountdownTurnsRedAtTenAndEndsTheGameAtZero()
    {
        // Each step advances Time.time by Time.deltaTime, 0.02 s, so 50 steps make one second of
        // play.
        Do("slide 11", "click letsplay", "step 1");
        Text counter = Host.Find<Text>("counter");
        Assert.NotEqual(Color.red, counter.color);
        Do("step 50");
        Assert.Equal(("10", Color.red, 14), (counter.text, counter.color, counter.fontSize));
        // 1 + 50 + 499 = 550 steps, which is 11 seconds, the time set by the slider; the counter
        // shows 0 but the scene is still 1 until one more step.
        Assert.Equal(1, Do("step 499"));
        Assert.Equal("0", counter.text);
        Assert.Equal(3, Do("step 1"));
        Assert.Equal(100, Timer.timeleft);
    }

    [Fact]
    public void KeysDriveThePlayer()
    {
        // "keys b" presses b for the first of the two steps only; Step clears Input.down, while
        // Input.held keeps b.
        Do("click letsplay", "keys b", "step 2", "keys l", "step 1");
        Assert.Equal("3", Shown("speed"));
        Do("keys d w space q", "step 1");
        // Comparing the ToString form, rounded to two places, keeps float error out of the check.
        Assert.Equal("(0.60, 12.00, 0.60)", Player.rb.velocity.ToString());
        // sin(π/60) is the x of the facing after a 3-degree turn, the angle RotateAround takes in
        // degrees.
        Assert.Equal(Math.Sin(Math.PI / 60), Player.transform.forward.x, 0.0001);
        Do("keys a s x e", "step 1");
        Assert.Equal(new Vector3(0, 0, 0), Player.rb.velocity);
        Assert.Equal(0, Player.transform.forward.x, 0.0001);
        Do("keys p", "step 1");
        Assert.Equal("0", Shown("speed"));
    }

    [Fact]
    public void CameraFollowsThePlayerAtItsOffset()
    {
        Do("click letsplay", "keys b", "step 1", "keys d space", "step 5");
        followplayer camera = Host.Find<followplayer>("camera");
        Assert.NotEqual(0, Player.transform.position.x);
        // The two vectors are compared field by field, so the camera has to sit exactly at the
        // player plus its offset.
        Assert.Equal(Player.transform.position + camera.offset, camera.transform.position);
    }

    [Fact]
    public void EnterSwitchesToTheNextSkyboxOncePerPressAndWrapsAfterTheLast()
    {
        Do("click letsplay", "keys enter", "step 5");
        Assert.Same(Player.material[1], RenderSettings.skybox);
        // Six more presses after the first make seven, which brings the skybox back to the first
        // material.
        for (int n = 2; n <= 7; n++)
            Do("keys enter", "step 1");
        Assert.Same(Player.material[0], RenderSettings.skybox);
    }

    [Fact]
    public void CSwitchesToTheNextTrackOncePerPressAndWrapsAfterTheLast()
    {
        Do("click letsplay");
        AudioSource[] tracks = Player.tracks;
        Do("keys c", "step 5");
        Assert.Equal(new[] { false, true, false, false, false }, tracks.Select(t => t.isPlaying));
        // The first press and four more make five, one per track, so the first track plays again.
        for (int n = 2; n <= 5; n++)
            Do("keys c", "step 1");
        Assert.Equal(new[] { true, false, false, false, false }, tracks.Select(t => t.isPlaying));
    }

    [Fact]
    public void VolumeSliderSetsBothEffectsAndThePlayingTrack()
    {
        Do("click letsplay", "slide 0.25");
        Assert.Equal(new[] { 0.25f, 0.25f, 0.25f }, new[] { Player.ad.red.volume, Player.ad2.green.volume, Player.tracks[0].volume });
    }

    [Fact]
    public void CubesScoreAndSpheresCostScoreAndHealth()
    {
        Do("click letsplay", "hit Cube");
        Assert.Equal((100, 100, 1), (Score.score, Health.health, script.count));
        Assert.True(Player.ad2.green.isPlaying);
        Do("hit Sphere");
        Assert.Equal((0, 99, 2), (Score.score, Health.health, script.count));
        Assert.True(Player.ad.red.isPlaying);
        // "hit" adds a tagged object to the scene; the test expects the game to remove a Cube or
        // Sphere once it is hit.
        Assert.DoesNotContain(GameObject.scene, g => g.name == "Cube" || g.name == "Sphere");
    }

    [Fact]
    public void TerrainIsNeitherDestroyedNorScored()
    {
        Do("click letsplay", "hit Terrain");
        Assert.Equal((0, 100, 0), (Score.score, Health.health, script.count));
        // Every GameObject gets a Transform when it is built, so a non-null result means the
        // Terrain object is still in the scene.
        Assert.NotNull(Host.Find<Transform>("Terrain"));
    }

    [Fact]
    public void AHitWithNoHealthLeftEndsTheGame()
    {
        Do("click letsplay");
        Health.health = 1;
        // The Sphere hit takes health from 1 to 0 and the game stays in scene 1; only the next hit
        // ends it.
        Assert.Equal(1, Do("hit Sphere"));
        Assert.Equal(3, Do("hit Cube"));
    }

    [Fact]
    public void ScoreShowsScoreAndCollisions()
    {
        Do("click letsplay", "hit Cube", "hit Cube", "step 1");
        Assert.Equal(("200", "2"), (Shown("score"), Shown("collisions")));
    }

    [Fact]
    public void EscapePausesAndMenusMoveBetweenScenes()
    {
        // The bare "keys" lets escape go, so later steps don't press it again.
        Assert.Equal(2, Do("click letsplay", "keys escape", "step 1", "keys"));
        Assert.Equal(4, Do("click savesuccess"));
        Assert.Equal(2, Do("click stop"));
        Assert.Equal(1, Do("click resume"));
        Assert.Equal(0, Do("keys escape", "step 1", "keys", "click quit"));
    }

    [Fact]
    public void SavingWritesEachSlotAndNeverLowersTheHighScore()
    {
        Do("click letsplay", "keys escape", "step 1", "keys", "click savesuccess");
        Health.health = 80;
        script.count = 7;
        Timer.timeleft = 42;
        for (int n = 1; n <= 4; n++)
        {
            Score.score = n * 100;
            Do("click save" + n);
        }
        // Slot 2 was written with Score.score 200, and the other fields stay the same for all four
        // slots.
        playerdata saved = Savegame.loadslot2();
        Assert.Equal((200, 80, 7, 42), (saved.score, saved.health, saved.no_of_collisions, saved.timeleft));
        Assert.Equal(new[] { 100, 300, 400 }, new[] { Savegame.loadslot1().score, Savegame.loadslot3().score, Savegame.loadslot4().score });
        Assert.Equal(400, PlayerPrefs.GetInt("HighScore", 0));
        Score.score = 50;
        Do("click save1");
        Assert.Equal(400, PlayerPrefs.GetInt("HighScore", 0));
    }

    [Fact]
    public void LoadingASlotRestoresTheGame()
    {
        Host.Load(4);
        for (int n = 1; n <= 4; n++)
        {
            // The chained assignment gives all four counters the value n, so each slot can be told
            // apart by the number.
            Score.score = Health.health = script.count = Timer.timeleft = n;
            Do("click save" + n);
        }
        for (int n = 1; n <= 4; n++)
        {
            Score.score = Health.health = script.count = Timer.timeleft = 0;
            Host.Load(0);
            Assert.Equal(1, Do("click load" + n));
            Assert.Equal((n, n, n, n), (Score.score, Health.health, script.count, Timer.timeleft));
        }
        Assert.Equal("4", Shown("counter"));
    }

    [Fact]
    public void AnEmptySlotLogsAnErrorAndLeavesSceneAndStateAsTheyWere()
    {
        StringWriter errors = new StringWriter();
        // Debug.LogError writes to Console.Error, so its message lands in this writer.
        Console.SetError(errors);
        Score.score = 300;
        Assert.Equal(0, Do("click load3"));
        Assert.Equal((300, 100), (Score.score, Health.health));
        Assert.Contains("saves3", errors.ToString());
    }

    [Fact]
    public void MenuShowsTheHighScoreAndResetForgetsIt()
    {
        PlayerPrefs.SetInt("HighScore", 700);
        // The step runs the menu's Update before the high score text is read.
        Do("step 1");
        Assert.Equal("700", Shown("high score"));
        Do("click reset");
        Assert.Equal("0", Shown("high score"));
        Do("step 1");
        Assert.Equal("0", Shown("high score"));
    }

    [Fact]
    public void QuitGameEndsTheProgram()
    {
        // Application.quitting is set by the first line, so Play stops before it reads "click
        // letsplay" and the scene stays 0.
        Host.Play(new StringReader("click quitgame\nclick letsplay\n"));
        Assert.True(Application.quitting);
        Assert.Equal(0, Host.scene);
    }

    [Fact]
    public void HoverGrowsTheMenuItemAndLeaveGivesItsScaleBack()
    {
        Transform item = Host.Find<Transform>("menu item");
        Do("hover");
        Assert.Equal(new Vector3(1.5f, 1.5f, 0), item.localScale);
        Do("leave");
        Assert.Equal(new Vector3(1, 1, 1), item.localScale);
    }

    [Fact]
    public void AMistypedCommandOrAMissingButtonIsToldAndChangesNothing()
    {
        // Scene 0 binds no save1 button, so Run takes its default branch and nothing is written.
        Assert.Contains("nothing for", Host.Run("click save1"));
        Assert.Contains("nothing for", Host.Run("stepp 5"));
        Assert.Equal(0, Host.scene);
        Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "saves1")));
    }
}
