// Stand-in for Unity and its speech recognition.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource
    {
        public string name;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine(name + ": " + clip.name);
        }

        public void Stop()
        {
            Console.WriteLine(name + ": stop");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        public static string key;

        public static bool GetKey(string name)
        {
            return name == key;
        }
    }

    public static class Application
    {
        public static bool quit;

        public static void Quit()
        {
            quit = true;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        /// <summary>
        /// Unity's Text.text can also be read, but this stub has only a setter, which prints the
        /// value instead of showing it.
        /// </summary>
        public string text
        {
            set { Console.WriteLine("choix : " + value); }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loaded;

        /// <summary>
        /// Unity loads the scene at the next frame, but this stub only records the name.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            loaded = sceneName;
        }
    }
}

namespace UnityEngine.Windows.Speech
{
    public struct PhraseRecognizedEventArgs
    {
        public string text;
    }

    public class KeywordRecognizer
    {
        public static KeywordRecognizer listening;
        public event Action<PhraseRecognizedEventArgs> OnPhraseRecognized;
        private string[] keywords;

        public KeywordRecognizer(string[] keywords)
        {
            this.keywords = keywords;
        }

        public void Start()
        {
            listening = this;
        }

        public void Dispose()
        {
            listening = null;
        }

        public bool Hear(string phrase)
        {
            if (Array.IndexOf(keywords, phrase) < 0)
            {
                return false;
            }
            OnPhraseRecognized(new PhraseRecognizedEventArgs { text = phrase });
            return true;
        }
    }
}
