/*
 * Drives a voixScene1 through the Player stub, one frame per phrase, and checks the lines that the
 * stub audio sources print to the console. xUnit builds a new instance for each test, so every
 * test opens its own scene and runs Start again.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Windows.Speech;
using Xunit;

public class voixScene1Tests
{
    private StringWriter sortie = new StringWriter();
    private voixScene1 scene = Player.Open();

    /// <summary>
    /// Output is redirected only after Open, so lines printed by Start are not captured. The method
    /// returns the text after the prefix on each captured line that starts with source, joined in
    /// order. For example, "son" matches both "sonRadio: " and "sonMsg: " lines.
    /// </summary>
    private string Dire(string source, params string[] phrases)
    {
        Console.SetOut(sortie);
        foreach (var phrase in phrases)
        {
            Player.Frame(scene, phrase, 0f);
        }
        return string.Join(" ", sortie.ToString().Split(Environment.NewLine).Where(ligne => ligne.StartsWith(source)).Select(ligne => ligne.Substring(source.Length)));
    }

    [Fact]
    public void Radio()
    {
        Assert.Equal("chaine 1 stop chaine 3 stop chaine 1 stop", Dire("sonRadio: ", "allumer la radio", "chaine precedente", "suivant", "éteindre la radio"));
    }

    [Fact]
    public void Repondeur()
    {
        Assert.Equal("message 1 stop message 2 stop message 1 stop", Dire("sonMsg: ", "répondeur", "message suivant", "message suivant", "raccrocher"));
    }

    [Fact]
    public void Stop()
    {
        Assert.Equal("Radio: chaine 1 Msg: message 1 Msg: stop Radio: stop", Dire("son", "radio", "message", "stop"));
    }

    [Fact]
    public void TempsEtEchap()
    {
        // The assertions expect escape to quit without loading a scene, and a later frame to load
        // Scène 2 and leave no recognizer listening.
        Player.Frame(scene, "escape", 99f);
        Assert.True(Application.quit);
        Assert.Null(SceneManager.loaded);
        Player.Frame(scene, null, 1f);
        Assert.Equal("Scène 2", SceneManager.loaded);
        Assert.Null(KeywordRecognizer.listening);
    }
}
