/*
 * Voice commands drive a radio player and a message player in this scene. Start maps each spoken
 * phrase to a handler and gives the phrase list to a KeywordRecognizer, whose events look up and
 * run the matching handler. Handlers share two indexes, numeroChaine into audioClipArray on
 * sonRadio and numeroMessage into audioClipArray2 on sonMsg, which wrap at either end, and write a
 * label to choix. Update loads "Scène 2" once the elapsed time reaches TIME_LIMIT seconds.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Windows.Speech;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class voixScene1 : MonoBehaviour
{
    /// <summary>
    /// Several phrases map to the same handler, but each key must be unique because Dictionary.Add
    /// throws on a duplicate.
    /// </summary>
    private Dictionary<string, System.Action> actions = new Dictionary<string, System.Action>();
    private KeywordRecognizer keywordRecognizer;
    public Text choix;
    public Text dialogue;
    public AudioSource sonRadio;
    public AudioSource sonMsg;
    public AudioClip[] audioClipArray;
    public AudioClip[] audioClipArray2;
    public const float TIME_LIMIT = 100f;
    private float timer;
    public int numeroChaine;
    public int numeroMessage;



    // Start is called before the first frame update
    void Start()
    {
        actions.Add("radio", Radio);
        actions.Add("allumer radio", Radio);
        actions.Add("allumer la radio", Radio);
        actions.Add("changer de chaine", Chaine);
        actions.Add("chaine suivante", Chaine);
        actions.Add("suivant", Chaine);
        actions.Add("chaine precedente", Precedent);
        actions.Add("precedent", Precedent);
        actions.Add("éteindre la radio", StopRadio);
        actions.Add("message", Message);
        actions.Add("répondeur", Message);
        actions.Add("raccrocher", StopMsg);
        actions.Add("message suivant", Suivant);
        actions.Add("stop", Stop);

        // The recognizer is built from the dictionary keys, so every phrase it reports has an
        // entry in actions.
        keywordRecognizer = new KeywordRecognizer(actions.Keys.ToArray());
        keywordRecognizer.OnPhraseRecognized += RecognizedSpeech;
        keywordRecognizer.Start();
    }

    private void RecognizedSpeech(PhraseRecognizedEventArgs speech)
    {
        Debug.Log(speech.text);
        actions[speech.text].Invoke();
    }

    // Update is called once per frame
    void Update()
    {
        // Accumulates seconds since the scene started, so with TIME_LIMIT at 100 the scene
        // switches after about 100 s.
        timer += Time.deltaTime;

        if (timer >= TIME_LIMIT)
        {
            SceneManager.LoadScene("Scène 2");
        }

        if (Input.GetKey("escape"))
        {
            Application.Quit();
        }
    }

    void OnDestroy()
    {
        // Releases the recognizer when this object is destroyed, for example on the scene change.
        keywordRecognizer.Dispose();
    }

    private void Radio()
    {
        choix.text = "Radio";
        // Plays the current station's clip, so audioClipArray must not be empty.
        sonRadio.PlayOneShot(audioClipArray[numeroChaine]);
        Debug.Log(numeroChaine);
    }

    private void Chaine()
    {
        // Stops the old clip first so that two stations don't play over each other.
        sonRadio.Stop();
        choix.text = "Chaine";

        // Wraps forward, so with 3 clips index 2 goes to 0.
        if (numeroChaine == audioClipArray.Length - 1)
        {
            numeroChaine = 0;
        }

        else
        {
            numeroChaine++;
        }

        sonRadio.PlayOneShot(audioClipArray[numeroChaine]);

    }

    private void Precedent()
    {
        sonRadio.Stop();
        choix.text = "Chaine Precedent";

        // Wraps backward, so with 3 clips index 0 goes to 2.
        if (numeroChaine == 0)
        {
            numeroChaine = audioClipArray.Length - 1;
        }

        else
        {
            numeroChaine--;
        }

        sonRadio.PlayOneShot(audioClipArray[numeroChaine]);

    }

    private void Message()
    {
        choix.text = "Message";
        // Replays the current message without advancing; only Suivant moves numeroMessage on.
        sonMsg.PlayOneShot(audioClipArray2[numeroMessage]);
        Debug.Log(numeroMessage);

    }

    private void Suivant()
    {
        sonMsg.Stop();
        choix.text = "Suivant";

        if (numeroMessage == audioClipArray2.Length - 1)
        {
            numeroMessage = 0;
        }

        else
        {
            numeroMessage++;
        }

        sonMsg.PlayOneShot(audioClipArray2[numeroMessage]);

    }

    private void StopRadio()
    {
        choix.text = "Stop Radio";
        sonRadio.Stop();
    }

    private void StopMsg()
    {
        choix.text = "Stop msg";
        sonMsg.Stop();
    }

    private void Stop()
    {
        choix.text = "Stop";
        sonMsg.Stop();
        sonRadio.Stop();
    }
}
