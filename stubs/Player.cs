// Stand-in for Unity's player with Scène 1 open.
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Windows.Speech;

public static class Player
{
    public static voixScene1 Open()
    {
        SceneManager.loaded = null;
        var scene = new voixScene1
        {
            choix = new Text(),
            sonRadio = new AudioSource { name = "sonRadio" },
            sonMsg = new AudioSource { name = "sonMsg" },
            audioClipArray = Clips("chaine 1", "chaine 2", "chaine 3"),
            audioClipArray2 = Clips("message 1", "message 2")
        };
        Call(scene, "Start");
        return scene;
    }

    public static void Frame(voixScene1 scene, string line, float deltaTime)
    {
        // A line that matches a keyword of the started recognizer is raised only as a phrase and
        // is not seen as a key, while any other line becomes the only key held for that frame.
        Input.key = line == null || KeywordRecognizer.listening.Hear(line) ? null : line;
        Time.deltaTime = deltaTime;
        Call(scene, "Update");
        if (SceneManager.loaded != null)
        {
            Call(scene, "OnDestroy");
        }
    }

    public static void Main()
    {
        var scene = Open();
        var typed = Task.Run(Console.ReadLine);
        var clock = Stopwatch.StartNew();
        while (!Application.quit && SceneManager.loaded == null)
        {
            Task.Delay(20).Wait();
            string line = null;
            if (typed.IsCompleted && (line = typed.Result) != null)
            {
                typed = Task.Run(Console.ReadLine);
            }
            Frame(scene, line, (float)clock.Elapsed.TotalSeconds);
            clock.Restart();
        }
        Console.WriteLine(Application.quit ? "Quit" : SceneManager.loaded);
    }

    private static AudioClip[] Clips(params string[] names)
    {
        return Array.ConvertAll(names, name => new AudioClip { name = name });
    }

    private static void Call(voixScene1 scene, string method)
    {
        typeof(voixScene1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scene, null);
    }
}
