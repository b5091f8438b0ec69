// Does the Unity engine's part, which can't be had here: builds each scene's objects with the
// game's own scripts, wired as the scene would wire them, and runs them from typed commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes and plays them as Unity would.
/// </summary>
public static class Host
{
    /// <summary>
    /// The scene loaded, by the build order in ResumeMenu.cs.
    /// </summary>
    public static int scene;
    private static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
    private static Slider slider;
    private static Action slid;

    /// <summary>
    /// Runs the commands read from input, printing what each shows, until the input ends or the
    /// game quits.
    /// </summary>
    public static void Play(TextReader input)
    {
        Load(0);
        Console.WriteLine(Status());
        string command;
        while (!Application.quitting && (command = input.ReadLine()) != null)
            Console.WriteLine(Run(command));
        if (Application.quitting)
            Console.WriteLine("the game quits (Application.Quit)");
    }

    /// <summary>
    /// Builds the scene in place of the current one and starts its scripts.
    /// </summary>
    public static void Load(int index)
    {
        GameObject.scene.Clear();
        buttons.Clear();
        slider = null;
        SceneManager.requested = null;
        scene = index;
        if (index == 0)
        {
            MainMenu menu = Add<MainMenu>("main menu");
            setplaytime time = Add<setplaytime>("play time");
            time.sd = slider = Add<Slider>("time slider");
            time.sd.value = 100;
            time.txt = Add<Text>("time");
            time.txt.text = "100";
            slid = time.settime;
            Loadslots slots = Add<Loadslots>("load slots");
            slots.highscore = Add<Text>("high score");
            Add<hovering>("menu item");
            Bind(menu.quitgame, time.letsplay, time.randomize, slots.load1, slots.load2, slots.load3, slots.load4, slots.reset);
        }
        else if (index == 1)
        {
            GameObject body = new GameObject("player");
            script player = body.AddComponent<script>();
            player.rb = body.AddComponent<Rigidbody>();
            body.AddComponent<AudioSource>();
            player.speeding = Add<Text>("speed");
            player.vchange = slider = Add<Slider>("volume");
            player.vchange.value = 1;
            slid = player.setvolume;
            player.ad = Add<Audio>("red sound");
            player.ad.red = player.ad.gameObject.AddComponent<AudioSource>();
            player.ad2 = Add<Audio2>("green sound");
            player.ad2.green = player.ad2.gameObject.AddComponent<AudioSource>();
            for (int k = 0; k < player.material.Length; k++)
                player.material[k] = new Material { name = "skybox " + (k + 1) };
            for (int k = 0; k < player.tracks.Length; k++)
                player.tracks[k] = Add<AudioSource>("track " + (k + 1));
            Score score = Add<Score>("score keeper");
            score.txt = Add<Text>("score");
            score.collcount = Add<Text>("collisions");
            Timer timer = Add<Timer>("timer");
            timer.counter = Add<Text>("counter");
            timer.counter.fontSize = 20;
            followplayer camera = Add<followplayer>("camera");
            camera.player = body.transform;
            camera.offset = new Vector3(0, 5, -10);
        }
        else
        {
            if (index == 4)
            {
                Saveslots saves = Add<Saveslots>("save slots");
                Bind(saves.save1, saves.save2, saves.save3, saves.save4);
            }
            ResumeMenu menu = Add<ResumeMenu>("menu");
            Bind(menu.resume, menu.stop, menu.quit, menu.savesuccess);
        }
        Send("Start");
    }

    /// <summary>
    /// Runs one typed command and tells what the scene shows after it.
    /// </summary>
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length == 2 ? words[1] : null;
        switch (words.FirstOrDefault())
        {
            case "keys":
                Input.held.Clear();
                Input.held.UnionWith(words.Skip(1));
                Input.down.Clear();
                Input.down.UnionWith(Input.held);
                break;
            case "step" when int.TryParse(arg, out int steps) && steps > 0:
                for (int k = 0; k < steps; k++)
                {
                    Step();
                    LoadRequested();
                }
                break;
            case "hit" when arg != null && Find<script>("player") is script player:
                GameObject other = new GameObject(arg) { tag = arg };
                player.gameObject.SendMessage("OnCollisionEnter", new Collision(other.AddComponent<Collider>()));
                break;
            case "click" when arg != null && buttons.ContainsKey(arg):
                buttons[arg]();
                break;
            case "slide" when slider != null && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float value):
                slider.value = value;
                slid();
                break;
            case "hover" when Find<hovering>("menu item") is hovering item:
                item.OnPointerEnter(new PointerEventData());
                break;
            case "leave" when Find<hovering>("menu item") is hovering item:
                item.OnPointerExit(new PointerEventData());
                break;
            default:
                return "scene " + scene + " has nothing for '" + command + "'; the commands are keys K..., step N, hit TAG, click NAME, slide V, hover, leave";
        }
        LoadRequested();
        return Status();
    }

    /// <summary>
    /// The scene's object of that name, if it has one, and its component T.
    /// </summary>
    public static T Find<T>(string name) where T : Component
    {
        return GameObject.scene.Find(g => g.name == name)?.GetComponent<T>();
    }

    /// <summary>
    /// One line with the scene, its texts, and in the playground the player, camera, sky and sound.
    /// </summary>
    public static string Status()
    {
        List<string> shown = new List<string> { "scene " + scene };
        if (buttons.Count > 0)
            shown.Add("buttons " + string.Join(" ", buttons.Keys));
        foreach (GameObject g in GameObject.scene)
            if (g.GetComponent<Text>() is Text text)
                shown.Add(g.name + " " + text.text);
        if (Find<Text>("counter") is Text counter)
            shown.Add("counter colour " + counter.color + " size " + counter.fontSize);
        if (Find<script>("player") is script player)
        {
            AudioSource track = Array.Find(player.tracks, t => t.isPlaying);
            shown.Add("health " + Health.health);
            shown.Add("player " + player.transform.position + " facing " + player.transform.forward);
            shown.Add("camera " + Find<Transform>("camera").position);
            shown.Add("skybox " + RenderSettings.skybox?.name + ", " + track?.gameObject.name + " plays");
            shown.Add("volumes red " + player.ad.red.volume + " green " + player.ad2.green.volume + " track " + track?.volume);
        }
        if (Find<Transform>("menu item") is Transform item)
            shown.Add("menu item scale " + item.localScale);
        return string.Join(" | ", shown);
    }

    private static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    private static void Bind(params Action[] handlers)
    {
        foreach (Action handler in handlers)
            buttons[handler.Method.Name] = handler;
    }

    private static void Send(string message)
    {
        foreach (GameObject g in GameObject.scene.ToArray())
            g.SendMessage(message);
    }

    /// <summary>
    /// One physics step: FixedUpdate, the bodies move, waits that are over resume, then Update; the
    /// keys pressed before it count as pressed for this step alone.
    /// </summary>
    private static void Step()
    {
        Send("FixedUpdate");
        foreach (GameObject g in GameObject.scene)
            if (g.GetComponent<Rigidbody>() is Rigidbody body)
                body.position += body.velocity * Time.deltaTime;
        Time.time += Time.deltaTime;
        MonoBehaviour.ResumeCoroutines();
        Send("Update");
        Input.down.Clear();
    }

    private static void LoadRequested()
    {
        if (SceneManager.requested is int index)
            Load(index);
    }
}
