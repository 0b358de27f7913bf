/*
 * Builds a scene of named GameObjects wired to the menu, panel and particle scripts, then replays
 * command-line words against it. Key=value words go into PlayerPrefs first. After an empty opening
 * step, every other word names Object.Method:Arg to call by reflection. Each step runs half a
 * second of frames and prints what is shown and the black screen's alpha.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Fixes the order of Saved's output; keys never set are left out.
    /// </summary>
    static readonly string[] Keys = { "Control", "Sound", "VS", "MS", "ML", "V1L", "V2L", "V3L", "V4L", "V5L", "V6L", "Mission", "PlayerCoins" };

    public static string Saved() => string.Join(" ", Keys.Where(PlayerPrefs.HasKey).Select(key => key + "=" + PlayerPrefs.GetInt(key)));

    public static Dictionary<string, GameObject> Scene()
    {
        var scene = new[] { "Menu", "Setting", "Exit", "BlackScreen", "Panel1", "Panel2", "Panel3", "Particle" }
            .ToDictionary(name => name, name => new GameObject(name));
        MainUtill menu = scene["Menu"].AddComponent<MainUtill>();
        menu.AS = scene["Menu"].AddComponent<AudioSource>();
        menu.ACC = new[] { new AudioClip { name = "click" }, new AudioClip { name = "buy" } };
        menu.Setting = scene["Setting"];
        menu.Exit = scene["Exit"];
        // The fade stub finds the Image through this RectTransform, so both components are needed.
        menu.BlackScreen = scene["BlackScreen"].AddComponent<RectTransform>().gameObject;
        menu.BlackScreen.AddComponent<Image>();
        // The panels form a ring: Panel1 goes Next to 2 and Back to 3, and Panel3 goes Next to 1
        // and Back to 2.
        for (int i = 1; i <= 3; i++)
        {
            PanalController panel = scene["Panel" + i].AddComponent<PanalController>();
            panel.Current = scene["Panel" + i];
            panel.Next = scene["Panel" + (i % 3 + 1)];
            panel.Back = scene["Panel" + ((i + 1) % 3 + 1)];
            panel.BlackScreen = menu.BlackScreen;
        }
        scene["Particle"].AddComponent<killParticle>().lifespan = 1;
        // These are activated last, so OnEnable and Start see every field set; the other objects
        // stay hidden.
        foreach (string name in new[] { "Menu", "BlackScreen", "Panel1", "Particle" })
            scene[name].SetActive(true);
        return scene;
    }

    static void Main(string[] words)
    {
        var scene = Scene();
        foreach (string[] saved in words.Select(w => w.Split('=')).Where(s => s.Length == 2))
            PlayerPrefs.SetInt(saved[0], int.Parse(saved[1]));
        // The leading empty word runs the startup frames before any command and is never reported
        // as unknown.
        foreach (string word in words.Where(w => !w.Contains('=')).Prepend(""))
        {
            // Dots and colons both split, so Menu.EnableGameObject:Setting calls EnableGameObject
            // with scene["Setting"].
            string[] parts = word.Split('.', ':');
            MonoBehaviour script = scene.GetValueOrDefault(parts[0])?.GetComponent<MonoBehaviour>();
            var handler = script?.GetType().GetMethod(parts.Length > 1 ? parts[1] : "");
            // An unknown target name becomes null and blocks the call.
            object[] targets = parts.Skip(2).Select(scene.GetValueOrDefault).ToArray();
            if (word == "PlayBuySound")
                MainUtill.PlayBuySound = true;
            else if (handler?.GetParameters().Length == targets.Length && !targets.Contains(null))
                handler.Invoke(script, targets);
            else if (word != "")
                Console.WriteLine("No object or handler: " + word);
            Time.Run(0.5f);
            // The implicit bool drops destroyed objects, such as the expired particle.
            Console.WriteLine($"Shown: {string.Join(" ", scene.Keys.Where(name => scene[name] && scene[name].activeSelf))}; black screen alpha {scene["BlackScreen"].GetComponent<Image>().alpha:0.##}");
        }
        Console.WriteLine(Saved());
    }
}
